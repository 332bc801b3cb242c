/*
 * Beam stopper position and motion states; each e-prefixed member is an alias holding the same
 * value as its plain counterpart.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum BeamStopperState
    {
        In,
        Out,
        Moving,
        AbortMove,
        AbortMovePending,
        eBeamStopperAbortMove = AbortMove,
        eBeamStopperAbortMovePending = AbortMovePending,
        eBeamStopperIn = In,
        eBeamStopperMoving = Moving,
        eBeamStopperOut = Out
    }
}
