/*
 * Declares the managed handler type for this interface's EstimatedRemainingTimeReestimated
 * callback.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler([In] int seconds);
}
