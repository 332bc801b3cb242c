/*
 * Delegate with the signature of ISampleManagerEvents2.onLastCassetteLoadChanged, taking a 64-bit
 * timestamp; hidden from COM.
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents_onLastCassetteLoadChangedEventHandler([In] long timestamp);
}
