/*
 * Holder event identifiers numbered 1 to 3, matching the COM event numbering.
 */
namespace Rendario.XT.Instrument.gen
{

    public enum HolderEventIds
    {
        HolderEventIds_HolderStateChanged = 1,
        HolderEventIds_SampleTypeChanged = 2,
        HolderEventIds_UserActionChanged = 3,
    }

}
