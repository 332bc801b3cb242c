/*
 * Delegate with the signature of ISampleManagerEvents2.OnProgressDetailsChanged, hidden from COM
 * by ComVisible(false).
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents2_OnProgressDetailsChangedEventHandler([In, ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails messageId);
}
