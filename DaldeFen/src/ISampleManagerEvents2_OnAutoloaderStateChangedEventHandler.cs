/*
 * Delegate with the signature of ISampleManagerEvents2.OnAutoloaderStateChanged, hidden from COM
 * by ComVisible(false).
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents2_OnAutoloaderStateChangedEventHandler([In, ComAliasName("DaldeFen.enAutoloaderState")] enAutoloaderState State);
}
