/*
 * Biprism states, AlignedIn (0) to Unknown (7); Unknown is last, not the default.
 */
namespace Rendario.Applications.Common.Omp.Interface.Types
{
    public enum BiprismState
    {
        AlignedIn,
        AlignmentFailed,
        CloseToBlocking,
        In,
        Moving,
        NotAligned,
        Out,
        Unknown
    }
}
