/*
 * Declares the managed handler type for ActionPhaseChanged, which receives a CurrentPhaseInfo.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IControlActionBaseEvents_ActionPhaseChangedEventHandler([In] CurrentPhaseInfo phaseInfo);
}
