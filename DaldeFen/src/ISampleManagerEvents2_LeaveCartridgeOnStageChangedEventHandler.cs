/*
 * Delegate matching ISampleManagerEvents2.LeaveCartridgeOnStageChanged; ComVisible(false) hides it
 * from COM.
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents2_LeaveCartridgeOnStageChangedEventHandler([In] bool isAvailable);
}
