/*
 * Offload image types, DarkReference (0) to ZenvetoFractionsEer (6); Eer and EERFractions are
 * separate values.
 */
namespace Rendario.Applications.Common.Omp.Interface.Types
{
    public enum OffloadImageType
    {
        DarkReference,
        EERFractions,
        Eer,
        Fractions,
        GainReference,
        UncorrectedDetectorImage,
        ZenvetoFractionsEer
    }
}
