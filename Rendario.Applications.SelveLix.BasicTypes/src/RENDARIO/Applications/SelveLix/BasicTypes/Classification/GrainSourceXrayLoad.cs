/*
 * Two-valued choice of which X-ray points a grain load includes: all, or only long-count ones.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    public enum GrainSourceXrayLoad
    {
        AllXrays,
        OnlyLongCountXrays
    }
}
