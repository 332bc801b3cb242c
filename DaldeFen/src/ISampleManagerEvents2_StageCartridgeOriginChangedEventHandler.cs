/*
 * Delegate matching ISampleManagerEvents2.StageCartridgeOriginChanged, passing one slot value;
 * ComVisible(false) hides it from COM.
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents2_StageCartridgeOriginChangedEventHandler([In, ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slotinfo);
}
