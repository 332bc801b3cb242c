/*
 * Lists quantification steps. Weighted least squares is the only member.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public enum QuantificationStep
    {
        WeightedLeastSquares
    }
}
