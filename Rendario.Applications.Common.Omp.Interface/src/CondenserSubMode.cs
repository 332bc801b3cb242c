/*
 * Condenser sub-modes; the default value 0 is None, distinct from Off and Unknown.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum CondenserSubMode
    {
        None,
        Off,
        PostSample,
        PreSample,
        Unknown
    }
}
