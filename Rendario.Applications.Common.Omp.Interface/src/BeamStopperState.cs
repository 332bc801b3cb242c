namespace Rendario.Applications.Common.Omp.Interface
{
    public enum BeamStopperState
    {
        In,
        Out,
        Moving,
        AbortMove,
        AbortMovePending
    }
}
