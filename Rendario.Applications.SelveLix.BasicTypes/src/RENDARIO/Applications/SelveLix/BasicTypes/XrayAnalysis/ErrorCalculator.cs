/*
 * Lists three ways of computing an error value: absolute, correlation or chi-squared.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public enum ErrorCalculator
    {
        AbsoluteError,
        CorrelationError,
        Chi2Error
    }
}
