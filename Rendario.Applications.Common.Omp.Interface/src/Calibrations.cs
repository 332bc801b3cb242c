/*
 * Declares the calibration data types and service contracts. A MicroscopeImagingContext snapshots
 * instrument mode, projection mode, optical mode, magnification and camera length indices and a
 * camera name. It is either read live from OmpFactory.Instrument or filled in by hand. The
 * calibration interfaces take that context, or an image with its own microscope data, to convert
 * pixels, stage positions, vectors and angles between coordinate systems, or to look up
 * magnifications, pixel sizes, beam radius and autofocus data. ICalibrationService holds one
 * instance of each calibration interface. The file also holds the STEM pixel-size check and the
 * STEM binning helper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.SharedObjects;
using Rendario.Applications.Common.Omp.Interface;

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// Passed to GetCalibratedMagnifications and GetNearestCalibratedMagnification; the latter uses
    /// AllModes when the argument is left out.
    /// </summary>
    public enum OpticalModeFilter
    {
        AllModes,
        CurrentMode
    }

    /// <summary>
    /// Its only member, NoFilter, is the magFilter argument of the three-argument
    /// GetCalibratedMagnifications.
    /// </summary>
    public enum MagnificationSelectionFilter
    {
        NoFilter
    }

    /// <summary>
    /// ICameraCalibration.IsCalibrated takes this to name the calibration it checks; PixelSize is
    /// the only choice.
    /// </summary>
    public enum CameraCalibrationType
    {
        PixelSize
    }

    public enum AutoFocusCalibrationType
    {
        Defocus,
        Astigmatism
    }

    public enum BeamRadiusCalibrationFocusMode
    {
        Underfocus,
        Overfocus
    }

    /// <summary>
    /// A 2x2 matrix.
    /// </summary>
    public struct Matrix2x2
    {
        /// <summary>
        /// A default Matrix2x2 has all four entries 0; WriteAutofocusCalibration takes two of
        /// these, for beam tilt and for astigmatism to coils.
        /// </summary>
        public double M11 { get; set; }
        public double M12 { get; set; }
        public double M21 { get; set; }
        public double M22 { get; set; }
    }

    public class CalibrationsAccessException : Exception
    {
        /// <summary>
        /// Derives from Exception, not OmpException, so a handler for OmpException does not catch
        /// it; the second constructor keeps the cause in InnerException.
        /// </summary>
        public CalibrationsAccessException(string message) : base(message)
        {
        }

        public CalibrationsAccessException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A magnification with its calibrated value and the physical pixel size it gives.
    /// </summary>
    public class CalibratedMagnification
    {
        /// <summary>
        /// The constructor fixes the three read-only values; Index and OpticalMode stay at their
        /// defaults until a caller sets them.
        /// </summary>
        public CalibratedMagnification(double calibratedValue, double physicalPixelSize, int nominalValue)
        {
            CalibratedValue = calibratedValue;
            PhysicalPixelSize = physicalPixelSize;
            NominalValue = nominalValue;
        }

        public double CalibratedValue { get; }
        public double PhysicalPixelSize { get; }
        public int NominalValue { get; }
        public int Index { get; set; }
        public OpticalMode OpticalMode { get; set; }
    }

    public interface IMicroscopeImagingContext
    {
        /// <summary>
        /// Read-only view of MicroscopeImagingContext; ICameraCalibration and
        /// IsPixelSizeForStemImage accept this interface, while the basic and autofocus calibration
        /// interfaces require the concrete class.
        /// </summary>
        IInstrument Instrument { get; }
        InstrumentMode InstrumentMode { get; }
        ProjectionMode ProjectorMode { get; }
        OpticalMode OpticalMode { get; }
        int MagnificationIndex { get; }
        int CameraLengthIndex { get; }
        string CameraName { get; }
    }

    /// <summary>
    /// The imaging state a calibration applies to: instrument mode, projection, magnification and
    /// camera.
    /// </summary>
    public class MicroscopeImagingContext : IMicroscopeImagingContext
    {
        /// <summary>
        /// Every property is settable, so a caller can describe a state other than the live one
        /// instead of using GetCurrentContext.
        /// </summary>
        public IInstrument Instrument { get; set; }
        public InstrumentMode InstrumentMode { get; set; }
        public ProjectionMode ProjectorMode { get; set; }
        public OpticalMode OpticalMode { get; set; }
        public int MagnificationIndex { get; set; }
        public int CameraLengthIndex { get; set; }
        public string CameraName { get; set; }

        /// <summary>
        /// Reads the context from the current instrument; with a camera name set, the context is
        /// that of the camera.
        /// </summary>
        public static MicroscopeImagingContext GetCurrentContext(bool includeInstrument, string cameraName = null)
        {
            // Instrument is stored only when includeInstrument is true; the modes and indices are
            // read either way, and cameraName, null by default, passes through as given.
            var instrument = OmpFactory.Instrument;
            // Projection mode, optical mode and both indices all come from this one projection
            // object.
            var projection = instrument.Column.Optics.Projection;
            return new MicroscopeImagingContext
            {
                Instrument = includeInstrument ? instrument : null,
                InstrumentMode = instrument.Mode,
                ProjectorMode = projection.Mode,
                OpticalMode = projection.OpticalMode,
                MagnificationIndex = (int)projection.MagnificationIndex,
                CameraLengthIndex = projection.CameraLengthIndex,
                CameraName = cameraName
            };
        }
    }

    /// <summary>
    /// An image with the microscope state it was taken in.
    /// </summary>
    public class MicroscopeImage
    {
        /// <summary>
        /// ReferenceTransformation and SpatialScale are nullable, so an image may carry neither;
        /// GetReferenceMatrix yields the same PhysicalTransformation type.
        /// </summary>
        public Size Size { get; set; }
        public MicroscopeData MicroscopeData { get; set; }
        public PhysicalTransformation? ReferenceTransformation { get; set; }
        public SpatialScale? SpatialScale { get; set; }
    }

    public static class CameraCalibration
    {
        /// <summary>
        /// In STEM the pixel size is that of the scanned image when no camera is named.
        /// </summary>
        public static bool IsPixelSizeForStemImage(IMicroscopeImagingContext context)
        {
            // Example: in STEM with CameraName null or empty the result is true; in STEM with a
            // named camera, or in any other instrument mode, it is false.
            return context.InstrumentMode == InstrumentMode.STEM && string.IsNullOrEmpty(context.CameraName);
        }
    }
}

namespace Rendario.Applications.Common.CalibrationsAccess
{
    /// <summary>
    /// Each calibration kind sits in its own settable property, so one can be swapped without
    /// touching the others.
    /// </summary>
    public interface ICalibrationService
    {
        IAutofocusCalibration AutofocusCalibration { get; set; }
        IBasicCalibration BasicCalibration { get; set; }
        IBeamRadiusCalibration BeamRadiusCalibration { get; set; }
        ICameraCalibration CameraCalibration { get; set; }
        ISTEMCalibration STEMCalibration { get; set; }
        IStemFocusCalibration StemFocusCalibration { get; set; }
        IStemDetectorCalibration StemDetectorCalibration { get; set; }
        IBetaEucentricCalibration BetaEucentricCalibration { get; set; }
        void Refresh();
    }

    public interface IBasicCalibration
    {
        double StagePivotRadius { get; }
        StagePosition ConvertCartesianToPolar(StagePosition cartesian);
        StagePosition ConvertPolarToCartesian(StagePosition polar);
        /// <summary>
        /// The three ConvertVector overloads differ in what fixes the transformation: nothing
        /// extra, an imaging context, or a given PhysicalTransformation; stagePosition may be null
        /// in each.
        /// </summary>
        SizeF ConvertVector(PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, SizeF vector);
        SizeF ConvertVector(MicroscopeImagingContext context, PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, SizeF vector);
        SizeF ConvertVector(PhysicalTransformation refMat, PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, SizeF vector);
        double ConvertAngle(PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, double angle);
        PhysicalTransformation GetReferenceMatrix(MicroscopeImagingContext context);
        /// <summary>
        /// GetPixelPosition maps a stage position to a pixel in the image and GetStagePosition goes
        /// the other way; the overloads with a context take it in addition to the image.
        /// </summary>
        PointF GetPixelPosition(MicroscopeImage image, StagePosition stagePos);
        PointF GetPixelPosition(MicroscopeImagingContext context, MicroscopeImage image, StagePosition stagePos);
        StagePosition GetStagePosition(MicroscopeImage image, PointF pixPos);
        /// <summary>
        /// List form of the pixel-to-stage conversion, taking a context as well as the image.
        /// </summary>
        List<StagePosition> GetStagePositions(MicroscopeImagingContext context, MicroscopeImage image, List<PointF> points);
        double GetTiltAxisOrientation();
        double GetFastScanDirectionHorizontal();
        bool IsCalibrated(MicroscopeImagingContext context);
    }

    public interface ICameraCalibration
    {
        SizeF FlucamReferenceImageSize { get; }
        double GetCalibratedMagnification(IMicroscopeImagingContext context);
        List<CalibratedMagnification> GetCalibratedMagnifications(IMicroscopeImagingContext context, OpticalModeFilter filter, MagnificationSelectionFilter magFilter);
        List<CalibratedMagnification> GetCalibratedMagnifications(IMicroscopeImagingContext context);
        /// <summary>
        /// nominalValue is compared against CalibratedMagnification.NominalValue; the filter
        /// defaults to AllModes.
        /// </summary>
        CalibratedMagnification GetNearestCalibratedMagnification(IMicroscopeImagingContext context, int nominalValue, OpticalModeFilter filter = OpticalModeFilter.AllModes);
        /// <summary>
        /// GetCameraPixelSize needs only a camera name, while GetPhysicalPixelSize needs a full
        /// imaging context.
        /// </summary>
        SizeF GetCameraPixelSize(string cameraName);
        SizeF GetPhysicalPixelSize(IMicroscopeImagingContext context);
        bool IsCalibrated(IMicroscopeImagingContext context, CameraCalibrationType calType);
    }

    public interface IAutofocusCalibration
    {
        SizeF GetBeamTiltVector(MicroscopeImagingContext context);
        /// <summary>
        /// Returns the defocus for a measured image shift and reports angularError through the out
        /// parameter.
        /// </summary>
        double ImageShiftToDefocus(MicroscopeImagingContext context, SizeF imageShift, out double angularError);
        bool IsCalibrated(MicroscopeImagingContext context);
    }

    public interface IAutofocusCalibrationWrite
    {
        /// <summary>
        /// Writing sits in its own interface, apart from IAutofocusCalibration, so holding the
        /// reader gives no write method.
        /// </summary>
        void WriteAutofocusCalibration(MicroscopeImagingContext context, double refShiftToDefocus, Matrix2x2 calibratedBeamTilt, Matrix2x2 refAstigmatismToCoils);
    }

    public interface IBeamRadiusCalibration
    {
        /// <summary>
        /// Takes an Optics object rather than an imaging context.
        /// </summary>
        double GetBeamRadius(Optics context);
    }

    public interface ISTEMCalibration
    {
    }

    public interface IStemFocusCalibration
    {
    }

    public interface IStemDetectorCalibration
    {
    }

    public interface IBetaEucentricCalibration
    {
    }
}

namespace Rendario.Applications.Common.Omp.Interface.HelperClasses
{
    /// <summary>
    /// ConvertVector and ConvertAngle take two of these as from and to; Unknown is value 0, the
    /// default.
    /// </summary>
    public enum CoordinateSystem
    {
        Unknown,
        Pixel,
        Physical,
        Cartesian,
        BeamShift,
        StageTilt
    }
}

namespace Rendario.Applications.Common
{
    public static partial class Conversions
    {
        /// <summary>
        /// STEM binning of a scan resolution: how many pixels of the 4096 full-frame scan one pixel
        /// covers.
        /// </summary>
        public static Size GetSTEMBinning(Size resolution)
        {
            // Example: a 1024 by 512 resolution gives binning 4 by 8, and 3000 truncates to 1. A
            // size of 0 or below is clamped to 1 and gives 4096, and a size above 4096 gives 0.
            const int FullFrame = 4096;
            return new Size(FullFrame / Math.Max(1, resolution.Width), FullFrame / Math.Max(1, resolution.Height));
        }
    }
}
