using Maps.Plugin.Velox.Manager.External;
using BitMiracle.LibTiff.Classic;

namespace Maps.Plugin.Velox.Manager.Interfaces
{
    /// <summary>
    /// Plugin settings; QuantificationModes is the only writable value and is kept only after
    /// SaveSettings.
    /// </summary>
    public interface IVeloxConfiguration
    {
        /// <summary>
        /// TIFF compression used by Maps analytic channels.
        /// </summary>
        Compression AnalyticTiffCompressionOption { get; }

        /// <summary>
        /// Bit depth correction used for QuantType_NetCounts.
        /// </summary>
        double NetQuantificationBitDepthScaleFactor { get; }

        /// <summary>
        /// Bit depth correction used for QuantType_IntegratedCounts.
        /// </summary>
        double IntQuantificationBitDepthScaleFactor { get; }

        /// <summary>
        /// Bit depth correction used for QuantType_AtomicPercent.
        /// </summary>
        double AtQuantificationBitDepthScaleFactor { get; }

        /// <summary>
        /// Bit depth correction used for QuantType_WeightPercent.
        /// </summary>
        double WtQuantificationBitDepthScaleFactor { get; }

        /// <summary>
        /// Bit depth correction used for QuantType_IntPostFilteredCounts
        /// </summary>
        double IntPostFilteredQuantificationBitDepthScaleFactor { get; }

        /// <summary>
        /// Quantification modes controlling Maps bit depth correction.
        /// </summary>
        QuantificationMode QuantificationModes { get; set; }

        /// <summary>
        /// Persists configuration.
        /// </summary>
        void SaveSettings();
    }
}
