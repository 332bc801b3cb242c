/*
 * Supplies camera and magnification calibration offline. Magnification values and lists come from
 * the OfflineNominalAndCalibratedMagnifications table, keyed by camera name, optical mode and
 * index, while the camera properties are fixed constants. GetPhysicalPixelSize combines the camera
 * pixel size with the tabled magnification. It is what the offline basic calibration calls through
 * its parent for every context-based vector and angle conversion. Non-TEM contexts get a
 * magnification of 1 and an empty magnification list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.SharedObjects;
using InstrumentMode = Rendario.Applications.Common.Omp.Interface.InstrumentMode;

namespace Rendario.Applications.Common.CalibrationsAccess.Offline
{
    internal class OfflineCameraCalibration : OfflineCalibrationBase, ICameraCalibration
    {
        #region ICameraCalibration Members       

        public OfflineCameraCalibration(ICalibrationService parent)
            : base(parent)
        {
        }

        public SizeF FlucamReferenceImageSize
        {
            get
            {
                return new SizeF(1024, 1024);
            }
        }

        /// <summary>
        /// Only TEM contexts use the table; every other instrument mode gets 1.
        /// </summary>
        public double GetCalibratedMagnification(IMicroscopeImagingContext context)
        {
            return context.InstrumentMode == InstrumentMode.TEM
                       ? OfflineNominalAndCalibratedMagnifications.GetCalibratedMagnification(
                           context.CameraName, context.OpticalMode, context.MagnificationIndex) :
                           1;
        }

        /// <summary>
        /// CurrentMode keeps only entries whose OpticalMode equals the context's, and AllModes
        /// returns the table result as is. The magnification selection filter does not change the
        /// result.
        /// </summary>
        public List<CalibratedMagnification> GetCalibratedMagnifications(IMicroscopeImagingContext context, OpticalModeFilter filter,
                                                                         MagnificationSelectionFilter magFilter)
        {
            if (context.InstrumentMode != InstrumentMode.TEM)
            {
                return new List<CalibratedMagnification>();
            }

            var magnifications = OfflineNominalAndCalibratedMagnifications.GetCalibratedMagnifications(context.CameraName, context.OpticalMode);

            if (filter == OpticalModeFilter.CurrentMode)
            {
                magnifications =
                    magnifications.Where(
                        magnification => magnification.OpticalMode == context.OpticalMode).ToList();
            }

            return magnifications;
        }

        public List<CalibratedMagnification> GetCalibratedMagnifications(IMicroscopeImagingContext context, OpticalModeFilter filter)
        {
            return GetCalibratedMagnifications(context, filter, MagnificationSelectionFilter.NoFilter);
        }

        public List<CalibratedMagnification> GetCalibratedMagnifications(IMicroscopeImagingContext context)
        {
            return GetCalibratedMagnifications(context, OpticalModeFilter.AllModes, MagnificationSelectionFilter.NoFilter);
        }

        public double GetCameraMagnificationFactor(string cameraName)
        {
            return 1.0;
        }

        /// <summary>
        /// Base size is 1e-5 square. One exact, case-sensitive camera name is scaled by 2.05 to
        /// 2.05e-5, and every other name keeps the base size.
        /// </summary>
        public SizeF GetCameraPixelSize(string cameraName)
        {
            var pixelSize = new SizeF(0.00001f, 0.00001f);

            if (cameraName == "Orius")
            {
                pixelSize.Width *= 2.05f;
                pixelSize.Height *= 2.05f;
            }

            return pixelSize;
        }

        public System.Drawing.PointF GetCameraPosition(string cameraName)
        {
            return new PointF(0, 0);
        }

        public double GetCameraRotation(string cameraName)
        {
            return 0;
        }

        /// <summary>
        /// The factor is 1 for every camera, binning and high tension.
        /// </summary>
        public double GetCountsToElectrons(string cameraName, int binning, int highTension)
        {
            return 1;
        }

        /// <summary>
        /// Both filters are ignored; which entry is nearest to the nominal value is decided by the
        /// table lookup for the context's camera and optical mode.
        /// </summary>
        public CalibratedMagnification GetNearestCalibratedMagnification(IMicroscopeImagingContext context, int nominalValue, OpticalModeFilter filter, MagnificationSelectionFilter magFilter)
        {
            return OfflineNominalAndCalibratedMagnifications.GetNearestCalibratedMagnification(context.CameraName, context.OpticalMode, nominalValue);
        }

        public CalibratedMagnification GetNearestCalibratedMagnification(IMicroscopeImagingContext context, int nominalValue, OpticalModeFilter filter = OpticalModeFilter.AllModes)
        {
            return this.GetNearestCalibratedMagnification(context, nominalValue, filter, MagnificationSelectionFilter.NoFilter);
        }

        /// <summary>
        /// Returns a magnification built from 1, 1.0 and 1.0 and echoes desiredPixelSize back as
        /// the calibrated pixel size, so callers always get exactly the size they asked for.
        /// </summary>
        public void GetNearestMagnification(IMicroscopeImagingContext context, double desiredPixelSize, out CalibratedMagnification magnification, out double calibratedPixelSize)
        {
            var mag = 1;
            var calibratedMagnification = 1.0;
            var calibratedPhysicalPixelSize = 1.0;
            var calibratedPixelSizeValue = desiredPixelSize;

            magnification = new CalibratedMagnification(calibratedMagnification, calibratedPhysicalPixelSize, mag);
            calibratedPixelSize = calibratedPixelSizeValue;
        }        

        /// <summary>
        /// Imaging divides the camera pixel size by the calibrated magnification: 1e-5 at 10000
        /// gives 1e-9, or 2.05e-9 for the scaled camera. In diffraction, STEM contexts flagged by
        /// IsPixelSizeForStemImage get the full scan field of view divided by the largest supported
        /// resolution. Other diffraction contexts get 500000 on both axes. Any other projector mode
        /// throws.
        /// </summary>
        public SizeF GetPhysicalPixelSize(IMicroscopeImagingContext context)
        {
            switch (context.ProjectorMode)
            {
                case ProjectionMode.Imaging:
                    {
                        var calibratedMag = OfflineNominalAndCalibratedMagnifications.GetCalibratedMagnification(context.CameraName,
                                                                                                          context.OpticalMode, context.MagnificationIndex);
                        var cameraPixelSize = GetCameraPixelSize(context.CameraName);

                        return new SizeF((float)(cameraPixelSize.Width / calibratedMag), (float)(cameraPixelSize.Height / calibratedMag));
                    }
                case ProjectionMode.Diffraction:
                    {
                        if (context.InstrumentMode == InstrumentMode.STEM &&
                            CameraCalibration.IsPixelSizeForStemImage(context))
                        {
                            try
                            {
                                // An instrument carried by the context takes precedence over the
                                // global one.
                                var instrument = context.Instrument ?? OmpFactory.Instrument;
                                var physSize = instrument.Column.FullScanFieldOfView;
                                // The largest resolution is the one with the greatest X+Y, so a
                                // 1e-5 field at 2048 gives about 4.88e-9 per pixel. An empty
                                // resolution list makes First throw, which the catch below turns
                                // into 1e-5.
                                var resolution = instrument.Acquisition.GetSupportedScanningResolutions().OrderByDescending(r => r.X+r.Y).First();
                                return new SizeF(physSize.Width/resolution.X, physSize.Height/resolution.Y);
                            }
                            catch
                            {
                                return new SizeF(1e-5f, 1e-5f);
                            }
                        }

                        return new SizeF(500000f,500000f);
                    }
                default:
                    throw new CalibrationsAccessException(string.Format("ProjectionMode {0} not supported.", context.ProjectorMode));
            }
        }

        /// <summary>
        /// Every calibration type reports calibrated for any context.
        /// </summary>
        public bool IsCalibrated(IMicroscopeImagingContext context, CameraCalibrationType calType)
        {
            return true;
        }

        /// <summary>
        /// Returns the fixed 1024×1024 reference size whatever vector and image size are passed.
        /// </summary>
        public SizeF ScaleFromFluCamReferenceImageSize(SizeF pixelVector, Size imageSize)
        {
            return FlucamReferenceImageSize;
        }

        /// <summary>
        /// Leaves the image and its pixel size unchanged, whatever correctPixelSize is.
        /// </summary>
        public void FixMicroscopeImageFluCamPixelSize(MicroscopeImage microscopeImage, bool correctPixelSize = true)
        {
        }

        public SizeF ScaleToFluCamReferenceImageSize(SizeF pixelVector, Size imageSize)
        {
            throw new System.NotImplementedException();
        }
        #endregion
    }
}
