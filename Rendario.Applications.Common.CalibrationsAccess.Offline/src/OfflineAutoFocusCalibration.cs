/*
 * Implements both autofocus calibration interfaces with fixed answers in place of computed ones.
 * No method reads its context or numeric arguments, so the result never depends on the image
 * shift, astigmatism or calibration type passed in. Both write methods discard their input, so
 * nothing written can be read back through the query methods. Both IsCalibrated overloads report
 * calibrated, so callers go straight on to use these values.
 */
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface;

namespace Rendario.Applications.Common.CalibrationsAccess.Offline
{
    internal class OfflineAutoFocusCalibration : IAutofocusCalibration, IAutofocusCalibrationWrite
    {
        #region IAutofocusCalibration Members

        public OfflineAutoFocusCalibration()
        {
        }

        /// <summary>
        /// Returns the unit x offset for any astigmatism and angle, including zero astigmatism.
        /// </summary>
        public SizeF AstigmatismToStigmatorOffset(MicroscopeImagingContext context, double astigmatism, double astigmatismAngle)
        {
            return new SizeF(1, 0);
        }

        public SizeF GetBeamTiltVector(MicroscopeImagingContext context)
        {
            return new SizeF(1f, 0f);
        }

        /// <summary>
        /// Hands out the unit x and unit y vectors, so a caller that combines the two tilts gets an
        /// identity basis.
        /// </summary>
        public void GetBeamTiltVectors(MicroscopeImagingContext context, out SizeF beamTilt1, out SizeF beamTilt2)
        {
            beamTilt1 = new SizeF(1f, 0f);
            beamTilt2 = new SizeF(0f, 1f);
        }

        /// <summary>
        /// Returns the current clock time, so any age check treats the calibration as made at the
        /// moment of the call.
        /// </summary>
        public System.DateTime GetCalibrationDate(MicroscopeImagingContext context, AutoFocusCalibrationType calibrationType)
        {
            return System.DateTime.Now;
        }

        public double GetDefaultBeamTiltStep(MicroscopeImagingContext context)
        {
            return 0.0;
        }

        public double GetEucentricCorrectionCalibration(MicroscopeImagingContext context)
        {
            return 0.0;
        }

        public double GetEucentricCorrectionCalibration()
        {
            return 0.0;
        }

        /// <summary>
        /// Defocus is always 10 and the angular error always 0, whatever image shift is given.
        /// </summary>
        public double ImageShiftToDefocus(MicroscopeImagingContext context, SizeF imageShift, out double angularError)
        {
            angularError = 0;
            return 10.0;
        }

        /// <summary>
        /// Every output is zero for any pair of image shifts.
        /// </summary>
        public void ImageShiftToDefocusAndAstigmatism(MicroscopeImagingContext context, SizeF imageShift1, SizeF imageShift2, out double defocus, out double astigmatism, out double astigmatismAngle, out double angularError)
        {
            defocus = 0;
            astigmatism = 0;
            astigmatismAngle = 0;
            angularError = 0;
        }

        public bool IsCalibrated(MicroscopeImagingContext context, AutoFocusCalibrationType calibrationType)
        {
            return true;
        }

        public bool IsCalibrated(MicroscopeImagingContext context)
        {
            return true;
        }

        #endregion

        #region IAutofocusCalibrationWrite Members

        public void WriteAutofocusCalibration(MicroscopeImagingContext context, double refShiftToDefocus, Matrix2x2 calibratedBeamTilt, Matrix2x2 refAstigmatismToCoils)
        {
        }

        #endregion

        #region IEucentricCorrectionCalibrationWrite Members

        /// <summary>
        /// The z value is dropped, so GetEucentricCorrectionCalibration keeps returning 0.0 after
        /// this call.
        /// </summary>
        public void WriteEucentricCorrectionCalibration(double z)
        {
        }

        #endregion
    }
}
