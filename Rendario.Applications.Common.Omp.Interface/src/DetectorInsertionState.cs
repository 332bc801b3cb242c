/*
 * Detector insertion states; members count up from 0 to Unknown at 6, so the explicit 7 is the
 * next free value.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum DetectorInsertionState
    {
        In,
        Inserted,
        Intermediate,
        Moving,
        NotOperational,
        Retracted,
        Unknown,
        DetectorInsertionState_UnknownError = 7
    }
}
