/*
 * Delegate with the signature of ISampleManagerEvents2.OnProgressChanged, hidden from COM by
 * ComVisible(false).
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents_OnProgressChangedEventHandler([In, ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails messageId);
}
