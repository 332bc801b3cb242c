/*
 * Delegate matching ISampleManagerEvents2.OnDockCassetteStateChanged, passing the status and
 * availability flag; hidden from COM.
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents2_OnDockCassetteStateChangedEventHandler([In, ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] enAutoloaderFeatureStatus State, [In] bool isAvailable);
}
