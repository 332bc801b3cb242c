/*
 * Names the K, L and M peak series used in X-ray analysis.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public enum ElementalPeak
    {
        K,
        L,
        M
    }
}
