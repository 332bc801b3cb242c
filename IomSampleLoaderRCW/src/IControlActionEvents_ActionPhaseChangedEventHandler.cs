/*
 * Declares the managed handler type for this interface's ActionPhaseChanged callback.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IControlActionEvents_ActionPhaseChangedEventHandler([In] CurrentPhaseInfo phaseInfo);
}
