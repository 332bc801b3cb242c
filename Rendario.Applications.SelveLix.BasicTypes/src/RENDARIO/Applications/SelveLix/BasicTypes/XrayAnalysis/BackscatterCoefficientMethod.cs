/*
 * Lists two named choices of backscatter coefficient method for X-ray analysis.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public enum BackscatterCoefficientMethod
    {
        Heinrich,
        LoveScott,
    }
}
