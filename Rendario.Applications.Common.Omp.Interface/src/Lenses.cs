/*
 * Ten lens identifiers, numbered 0 for C1A1 through 9 for Stigmators.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum Lenses
    {
        C1A1,
        C3,
        C3C1,
        Fshifter,
        ILFshifter,
        IntermediatePostSample,
        IntermediatePreSample,
        ObjectivePreSample,
        PLA,
        Stigmators
    }
}
