/*
 * Assembles the offline calibration service: the constructor creates one instance of each offline
 * calibration and passes itself as parent. This lets, for example, the basic calibration read
 * pixel sizes from the camera calibration.
 */
namespace Rendario.Applications.Common.CalibrationsAccess.Offline
{
    public class OfflineCalibrations : ICalibrationService
    {
        #region ICalibrationService Members

        public OfflineCalibrations()
        {
            BeamRadiusCalibration = new OfflineBeamRadiusCalibration(this);
            BasicCalibration = new OfflineBasicCalibration(this);
            CameraCalibration = new OfflineCameraCalibration(this);
            // The autofocus calibration takes no parent because it never queries sibling
            // calibrations.
            AutofocusCalibration = new OfflineAutoFocusCalibration();
            STEMCalibration = new OfflineSTEMCalibration(this);
            StemFocusCalibration = new OfflineStemFocusCalibration(this);
        }

        public IAutofocusCalibration AutofocusCalibration { get; set; }
        public IBasicCalibration BasicCalibration { get; set; }
        public IBeamRadiusCalibration BeamRadiusCalibration { get; set; }
        /// <summary>
        /// These setters are public. Since the basic calibration reads Parent.CameraCalibration on
        /// every call, assigning a new camera calibration changes its conversions immediately.
        /// </summary>
        public ICameraCalibration CameraCalibration { get; set; }
        public ISTEMCalibration STEMCalibration { get; set; }
        public IStemFocusCalibration StemFocusCalibration { get; set; }
        /// <summary>
        /// These two are not set by the constructor and stay null until assigned.
        /// </summary>
        public IStemDetectorCalibration StemDetectorCalibration { get; set; }
        public IBetaEucentricCalibration BetaEucentricCalibration { get; set; }

        public void Refresh()
        {
        }

        #endregion
    }
}
