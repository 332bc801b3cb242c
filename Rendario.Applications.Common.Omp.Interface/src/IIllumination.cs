/*
 * Declares control of the illumination system. Beam shifts, tilts, pivot points and corrections
 * are SizeF pairs, and gun alignment values are Vectors. It covers spot size, intensity and its
 * zoom, illuminated area and convergence. It also has probe, illumination and condenser modes,
 * condenser and gun stigmators, aperture sizes, lens percentages and Stem magnification,
 * intensity, focus and defocus. Most members are properties. The methods cover range queries,
 * aperture lookup by mechanism id, intensity defocus reset, and Stem focus handling with or
 * without an explicit mechanism.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.SharedObjects;
using Rendario.Common.gen;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Types;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Tasks;

namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IIllumination
    {
        SizeF BeamShift { get; set; }
        SizeF BeamAlignmentShift { get; set; }
        uint SpotSizeIndex { get; set; }
        double Intensity { get; set; }
        bool IsIntensityZoomAllowed { get; }
        bool IsIntensityZoomEnabled { get; set; }
        double IlluminatedAreaDiameter { get; set; }
        double IlluminatedAreaDiameterMin { get; }
        double IlluminatedAreaDiameterMax { get; }
        SizeF BeamAlignmentTilt { get; set; }
        SizeF BeamTiltPivotPoint { get; set; }
        SizeF BeamShiftPivotPoint { get; set; }
        SizeF BeamDeflectionPerpendicularCorrection { get; set; }
        SizeF BeamLowerCorrection { get; set; }
        double BeamConvergence { get; set; }
        RangeData<double> BeamConvergenceRange { get; }
        ProbeMode ProbeMode { get; set; }
        IlluminationMode IlluminationMode { get; set; }
        CondenserMode CondenserMode { get; set; }
        CondenserSubMode CondenserSubMode { get; set; }
        double StemMagnification { get; set; }
        int StemMagnificationIndex { get; set; }
        /// <summary>
        /// HasCondenserStigmator, HasGunStigmator, IsIntensityFocusAvailable and
        /// IsIntensityDefocusAvailable each sit beside the property they name, so a caller can test
        /// them first.
        /// </summary>
        bool HasCondenserStigmator { get; }
        PointD CondenserStigmator { get; set; }
        double CondenserCalibration { get; }
        double C1ApertureSize { get; }
        double C2ApertureSize { get; }
        double C3ApertureSize { get; }
        double ObjApertureSize { get; }
        double SaApertureSize { get; }
        /// <summary>
        /// The fixed properties cover only the C1, C2, C3, Obj and Sa apertures. GetApertureSize
        /// and GetApertureName reach any mechanism through its ApertureMechanismId.
        /// </summary>
        double GetApertureSize(ApertureMechanismId id);
        string GetApertureName(ApertureMechanismId id);
        double C3ImageDistParallel { get; }
        double C3ImageDistParallelOffset { get; set; }
        double MiniCondenser { get; set; }
        double StemIntensity { get; set; }
        double C2LensPercentage { get; }
        double C3LensPercentage { get; }
        double IntensityForMinimalProbe { get; }
        double IntensListValue { get; set; }
        C2CrossoverMode C2Crossover { get; set; }
        Vector AlignGunTilt { get; set; }
        Vector AlignGunShift { get; set; }
        Vector GunTiltPivotPoint { get; set; }
        bool IsIntensityFocusAvailable { get; }
        double IntensityFocus { get; set; }
        bool IsIntensityDefocusAvailable { get; }
        double IntensityDefocus { get; set; }
        void ResetIntensityDefocus();
        Vector SpotList { get; set; }
        StemFocusMechanism StemFocusStrategy { get; set; }
        bool HasGunStigmator { get; }
        PointD GunStigmator { get; set; }
        /// <summary>
        /// The spot size range comes both as out parameters and as RangeData&lt;int&gt;.
        /// Convergence instead carries its range in the BeamConvergenceRange property.
        /// </summary>
        void GetSpotSizeRange(out int minValue, out int maxValue);
        RangeData<int> GetSpotSizeRange();
        void ChangeStemIntensity(double intensityChange);
        /// <summary>
        /// SetStemDefocus and GetStemDefocus come in two forms, with and without a
        /// StemFocusMechanism argument. StemFocusStrategy is a separate settable StemFocusMechanism
        /// on the same contract.
        /// </summary>
        void SetStemDefocus(double value, StemFocusMechanism mechanism);
        double GetStemDefocus(StemFocusMechanism mechanism);
        void SetStemDefocus(double value);
        double GetStemDefocus();
        void SetStemFocus(double value);
        double GetStemFocus();
        /// <summary>
        /// GetBeamDiameterFromIntensity takes an Optics argument, and
        /// SupportsBeamDiameterFromIntensity is the capability flag that sits beside it.
        /// </summary>
        bool SupportsBeamDiameterFromIntensity { get; }
        double GetBeamDiameterFromIntensity(Optics optics);
    }
}
