/*
 * Declares the managed handler type for this interface's ActionCompleted callback.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IControlActionEvents_ActionCompletedEventHandler([In] ActionResultInfo result);
}
