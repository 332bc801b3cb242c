/*
 * Holder state enum whose integer values 0, 1 and 2 must stay aligned with the COM side.
 */
namespace Rendario.XT.Instrument.gen
{

    public enum HolderState
    {
        HolderState_HolderUnknown = 0,
        HolderState_SampleUnknown = 1,
        HolderState_SampleKnown = 2,
    }

}
