/*
 * Declares how a mineral match and measured spectrum become a classification result.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IClassificationResultCalculator
    {
        /// <summary>
        /// The EDS dwell time in milliseconds and the X-ray spacing in microns are passed with each
        /// call rather than held by the calculator.
        /// </summary>
        IClassificationResult Calculate(IMineralCombinationMatch mineralMatch, ISpectrum measuredSpectrum, double edsDwellTimeMs, double xRaySpacingInUm);
    }
}
