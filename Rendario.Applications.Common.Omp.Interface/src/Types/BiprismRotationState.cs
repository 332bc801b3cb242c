/*
 * Biprism rotation states; notAllowed keeps its lower-case name and has value 3.
 */
namespace Rendario.Applications.Common.Omp.Interface.Types
{
    public enum BiprismRotationState
    {
        NotAligned,
        Rotated,
        WithoutAlignment,
        notAllowed
    }
}
