/*
 * Read-only pair that holds a quantitative result and a gross-count result and exposes them
 * through their interface types as one IAnalysisResult.
 */
using ChemiSemSal.EdsAnalysis.Interface;

namespace ChemiSemSal.EdsAnalysis
{
    internal class AnalysisResult : IAnalysisResult
    {
        public AnalysisResult(QuantAnalysisResult quant, GrossCountAnalysisResult grossCount)
        {
            Quant = quant;
            GrossCount = grossCount;
        }

        public IQuantAnalysisResult Quant { get; }

        public IGrossCountAnalysisResult GrossCount { get; }
    }
}
