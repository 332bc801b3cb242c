/*
 * Delegate with the signature of ISampleManagerEvents2.LeaveCartridgeOnStageChanged;
 * ComVisible(false) hides it from COM.
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents_LeaveCartridgeOnStageChangedEventHandler([In] bool isAvailable);
}
