/*
 * Lists two named choices of Phi0 equation for X-ray analysis.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public enum Phi0EquationMethod
    {
        Reuter,
        LoveScott
    }
}
