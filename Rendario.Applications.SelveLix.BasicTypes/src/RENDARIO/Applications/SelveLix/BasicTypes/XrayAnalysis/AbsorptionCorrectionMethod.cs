/*
 * Lists three named choices of absorption correction for X-ray analysis.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public enum AbsorptionCorrectionMethod
    {
        PackwoodBrown_1982_XRS,
        Bastin_1984_XRS,
        Armstrong_PB_1981_MAS
    }
}
