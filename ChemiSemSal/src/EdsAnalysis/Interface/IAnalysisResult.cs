/*
 * Result contracts for an analysis. The quant part and the gross-count part each list per-element
 * maps, and each map carries an atomic number, a normalization factor, an image and an intensity.
 */
using System.Collections.Generic;

namespace ChemiSemSal.EdsAnalysis.Interface
{
    public interface IAnalysisResult
    {
        IQuantAnalysisResult Quant { get; }

        IGrossCountAnalysisResult GrossCount { get; }
    }

    public interface IQuantAnalysisResult
    {
        IEnumerable<IQuantMap> Maps { get; }
    }

    public interface IQuantMap
    {
        int AtomicNumber { get; }

        double NormalizationFactor { get; }

        Image Image { get; }

        double Intensity { get; }
    }

    public interface IGrossCountAnalysisResult
    {
        IEnumerable<IGrossCountMap> Maps { get; }
    }

    public interface IGrossCountMap
    {
        int AtomicNumber { get; }

        double NormalizationFactor { get; }

        Image Image { get; }

        /// <summary>
        /// Gross-count intensity is an unsigned integer, whereas quant intensity is a double.
        /// </summary>
        uint Intensity { get; }
    }
}
