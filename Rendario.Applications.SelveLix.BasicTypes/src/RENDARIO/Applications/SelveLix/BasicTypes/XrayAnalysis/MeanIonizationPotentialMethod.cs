/*
 * Lists two named choices of mean ionization potential method.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public enum MeanIonizationPotentialMethod
    {
        BergerSeltzer,
        DuncumbDaCasa
    }
}
