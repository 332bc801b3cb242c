/*
 * Delegate with the signature of ISampleManagerEvents2.StageOccupationChanged, hidden from COM by
 * ComVisible(false).
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents2_StageOccupationChangedEventHandler([In, ComAliasName("DaldeFen.enCassetteSlotState")] enCassetteSlotState State);
}
