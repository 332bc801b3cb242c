/*
 * Declares the managed handler type for AvailabilityChanged, which receives an
 * AvailabilityStatusInfo.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IControlActionEvents_AvailabilityChangedEventHandler([In] AvailabilityStatusInfo available);
}
