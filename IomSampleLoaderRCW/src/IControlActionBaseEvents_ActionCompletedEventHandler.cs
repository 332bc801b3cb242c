/*
 * Declares the managed handler type for the ActionCompleted callback, which receives an
 * ActionResultInfo.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IControlActionBaseEvents_ActionCompletedEventHandler([In] ActionResultInfo result);
}
