/*
 * Derives EDS acquisition figures from an IEdsParameters object and the tile's pixel size, and
 * compares two sets of analysis parameters. The resolution helpers fall back to the tile's own
 * pixel dimensions when no explicit resolution is set. The scan resolution is always the tile size
 * when EDS is combined with BSE. The time and pixel-size calculations are built on these helpers.
 * CompareTo fills an EdsAnalysisDifResult, whose flags are rolled up into AnyReprocessRequested
 * and Equal.
 */
using System;
using System.Linq;
using ChemiSemSal.EdsAnalysis.Interface;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager
{
    public static class EdsParametersExtensions
    {
        /// <summary>
        /// MapResolution wins when it is set. EdsAnalysisParameters must be non-null, or this
        /// throws a NullReferenceException.
        /// </summary>
        public static ScanResolution GetEdsResolution(this IEdsParameters edsParameters, int tilePixelWidth, int tilePixelHeight)
        {
            return edsParameters.EdsAnalysisParameters.MapResolution ?? new ScanResolution(tilePixelWidth, tilePixelHeight);
        }

        public static ScanResolution GetScanResolution(this IEdsParameters edsParameters, int tilePixelWidth, int tilePixelHeight)
        {
            if (edsParameters.CombineWithBseAcquisition)
            {
                return new ScanResolution(tilePixelWidth, tilePixelHeight);
            }
            
            return edsParameters.ScanResolution ?? new ScanResolution(tilePixelWidth, tilePixelHeight);
        }

        /// <summary>
        /// Dwell per pixel times frames times pixel count. For example, 2e-6 s dwell, 4 frames and
        /// a 512x512 scan give 2e-6*4*262144, about 2.10 s.
        /// </summary>
        public static double CalculateTileAcquisitionTimeInSeconds(this IEdsParameters edsParameters, int tilePixelWidth, int tilePixelHeight)
        {
            var scanResolution = edsParameters.GetScanResolution(tilePixelWidth, tilePixelHeight);
            return edsParameters.DwellTimeInSeconds * edsParameters.NumberOfFrames * scanResolution.Width * scanResolution.Height;
        }

        /// <summary>
        /// Divides the horizontal field width by the EDS pixel count across, and the height is not
        /// used. For example, a 0.001 m HFW over a 500-wide map gives 2e-6 m per pixel.
        /// </summary>
        public static double CalculateEdsPixelSizeInMeters(this IEdsParameters edsParameters, double tileHfw, int tilePixelWidth, int tilePixelHeight)
        {
            var edsResolution = edsParameters.GetEdsResolution(tilePixelWidth, tilePixelHeight);
            return tileHfw / edsResolution.Width; // edsResolution.Width == edsResolution.Height
        }

        /// <summary>
        /// Maps this plugin's quant-map enum to the analysis library's enum. Any value without a
        /// case, including undefined casts, throws an ArgumentOutOfRangeException.
        /// </summary>
        public static ChemiSemSal.EdsAnalysis.Interface.QuantMapsType ToChemiSemSalType(this Maps.Plugin.ChemiSem.Manager.Interfaces.QuantMapsType quantMapsType)
        {
            switch (quantMapsType)
            {
                case Interfaces.QuantMapsType.AtomicPercentage:
                    return ChemiSemSal.EdsAnalysis.Interface.QuantMapsType.AtomicPercentage;
                case Interfaces.QuantMapsType.WeightPercentage:
                    return ChemiSemSal.EdsAnalysis.Interface.QuantMapsType.WeightPercent;
                default: throw new ArgumentOutOfRangeException(nameof(quantMapsType), quantMapsType, null);
            }
        }

        /// <summary>
        /// Prefers the processed analysis parameters and falls back to the configured ones when
        /// none have been processed.
        /// </summary>
        public static IEdsAnalysisParameters GetAcquisitionEdsAnalysisParameters(this IEdsParameters edsParameters)
        {
            return edsParameters.EdsAnalysisParametersProcessed ?? edsParameters.EdsAnalysisParameters;
        }

        /// <summary>
        /// Add flags are set when this set enables a map that the other lacks, and Delete flags in
        /// the reverse case. A null other sets only NotProcessed and leaves every other flag false.
        /// </summary>
        public static EdsAnalysisDifResult CompareTo(this IEdsAnalysisParameters edsAnalysisParameters, IEdsAnalysisParameters otherEdsAnalysisParameters)
        {
            EdsAnalysisDifResult result = new EdsAnalysisDifResult();
            if (otherEdsAnalysisParameters == null)
            {
                result.NotProcessed = true;
                return result;
            }

            // Element order counts, so the same elements in a new order are reported as changed.
            // Colors are sorted by key first, so the order of their entries does not count.
            result.ElementsChanged = !edsAnalysisParameters.Elements.SequenceEqual(otherEdsAnalysisParameters.Elements);
            result.ColorsChanged = !edsAnalysisParameters.ElementColors.OrderBy(e => e.Key).SequenceEqual(
                otherEdsAnalysisParameters.ElementColors.OrderBy(e => e.Key));
            result.DeleteCountMapRequested = !edsAnalysisParameters.ProcessCountMap && otherEdsAnalysisParameters.ProcessCountMap;
            result.AddCountMapRequested = edsAnalysisParameters.ProcessCountMap && !otherEdsAnalysisParameters.ProcessCountMap;
            result.DeleteQuantMapRequested = !edsAnalysisParameters.ProcessQuantMap && otherEdsAnalysisParameters.ProcessQuantMap;
            result.AddQuantMapRequested = edsAnalysisParameters.ProcessQuantMap && !otherEdsAnalysisParameters.ProcessQuantMap;
            result.DeletePhaseMapRequested = !edsAnalysisParameters.ProcessPhaseMap && otherEdsAnalysisParameters.ProcessPhaseMap;
            result.AddPhaseMapRequested = edsAnalysisParameters.ProcessPhaseMap && !otherEdsAnalysisParameters.ProcessPhaseMap;
            result.NormalizeMapsChanged = edsAnalysisParameters.NormalizeMaps != otherEdsAnalysisParameters.NormalizeMaps;
            result.DeleteEdsDataRequested = !edsAnalysisParameters.StoreEdsData && otherEdsAnalysisParameters.StoreEdsData;

            // These parameter flags are computed even when the matching map is switched off.
            result.CountMapParametersChanged = edsAnalysisParameters.CountMapBinning != otherEdsAnalysisParameters.CountMapBinning;
            result.QuantMapParametersChanged = edsAnalysisParameters.QuantMapsType != otherEdsAnalysisParameters.QuantMapsType ||
                                               edsAnalysisParameters.SegmentationType != otherEdsAnalysisParameters.SegmentationType;

            return result;
        }
    }

    /// <summary>
    /// Equal is stricter than !AnyReprocessRequested: a color change or a request to delete EDS
    /// data makes Equal false without asking for reprocessing.
    /// </summary>
    public struct EdsAnalysisDifResult
    {
        public bool Equal => !NotProcessed && !AnyReprocessRequested && !DeleteEdsDataRequested && !ColorsChanged;

        public bool AnyReprocessRequested => AddQuantMapRequested || AddCountMapRequested || AddPhaseMapRequested || ElementsChanged
            || CountMapParametersChanged || QuantMapParametersChanged || PhaseMapParametersChanged || NormalizeMapsChanged ||
            DeleteQuantMapRequested || DeleteCountMapRequested || DeletePhaseMapRequested;

        public bool NotProcessed { get; set; }
        public bool ElementsChanged { get; set; }
        public bool ColorsChanged { get; set; }

        public bool AddQuantMapRequested { get; set; }
        public bool AddCountMapRequested { get; set; }
        public bool AddPhaseMapRequested { get; set; }
        public bool DeleteQuantMapRequested { get; set; }
        public bool DeleteCountMapRequested { get; set; }
        public bool DeletePhaseMapRequested { get; set; }
        public bool CountMapParametersChanged { get; set; }
        public bool QuantMapParametersChanged { get; set; }
        public bool PhaseMapParametersChanged { get; set; }
        public bool NormalizeMapsChanged { get; set; }
        public bool DeleteEdsDataRequested { get; set; }
    }
}
