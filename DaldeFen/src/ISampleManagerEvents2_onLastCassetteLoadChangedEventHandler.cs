/*
 * Delegate matching ISampleManagerEvents2.onLastCassetteLoadChanged with its 64-bit timestamp;
 * hidden from COM.
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents2_onLastCassetteLoadChangedEventHandler([In] long timestamp);
}
