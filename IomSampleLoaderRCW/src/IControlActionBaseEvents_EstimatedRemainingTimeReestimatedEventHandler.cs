/*
 * Declares the managed handler type for EstimatedRemainingTimeReestimated, which receives an int
 * value.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler([In] int seconds);
}
