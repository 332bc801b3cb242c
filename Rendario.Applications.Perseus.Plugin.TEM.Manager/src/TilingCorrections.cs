/*
 * Stores tiling corrections. Each pairs a key (instrument mode, camera, integer magnification,
 * probe mode and magnification range) with a WPF affine Matrix, and the service saves a list of
 * such pairs.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager
{
    /// <summary>
    /// Keeps the tiling corrections that stitching applies per optical setting.
    /// </summary>
    public interface ITilingCorrectionsService
    {
        void SaveCorrections(List<TilingCorrection> corrections);
    }

    /// <summary>
    /// The optical setting a tiling correction belongs to; magnifications by rounded value.
    /// </summary>
    public class TilingCorrectionKey
    {
        /// <summary>
        /// Taking the magnification as an int means callers convert fractional magnifications
        /// before building a key.
        /// </summary>
        public TilingCorrectionKey(InstrumentMode instrumentMode, string cameraName, int magnificationValue, ProbeModeTem probeMode, MagnificationRange magnificationRange)
        {
            InstrumentMode = instrumentMode;
            CameraName = cameraName;
            MagnificationValue = magnificationValue;
            ProbeMode = probeMode;
            MagnificationRange = magnificationRange;
        }

        public InstrumentMode InstrumentMode { get; }

        public string CameraName { get; }

        public int MagnificationValue { get; }

        public ProbeModeTem ProbeMode { get; }

        public MagnificationRange MagnificationRange { get; }
    }

    public class TilingCorrection
    {
        public TilingCorrection(TilingCorrectionKey correctionKey, Matrix correction)
        {
            CorrectionKey = correctionKey;
            Correction = correction;
        }

        public TilingCorrectionKey CorrectionKey { get; }

        /// <summary>
        /// Matrix is a value type, so the getter hands out a copy, and changing that copy leaves
        /// the stored correction as it was.
        /// </summary>
        public Matrix Correction { get; }
    }
}
