/*
 * Lists three named choices of fluorescence correction for X-ray analysis.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public enum FluorescenceCorrectionMethod
    {
        Reed,
        ReedTpsOrArmstrongBuseckParticle,
        ReedTpsOrModifiedNockoldsThinFilm
    }
}
