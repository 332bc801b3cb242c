/*
 * Contract for acquiring images from scanning, pixelating and camera detectors, either as single
 * shots or as running acquisitions. Single-shot calls return a RawImage, or string-keyed pairs
 * when several detectors run together; the WithMetadata variants return RawImageResult instead.
 * Running acquisitions start with an Activate call and end with a Deactivate call.
 * ActivateSynchronizedImaging returns nothing, so its frames are read through
 * AcquireNextSynchronizedFrame or AcquireNextSynchronizedFrames. AcquisitionStarted carries a
 * double, and AcquisitionFinished carries no data.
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
    public interface IAcquisition
    {
        event EventHandler<EventArgs<double>> AcquisitionStarted;
        event EventHandler AcquisitionFinished;
        ICameraDetector CurrentCamera { get; set; }
        IList<ICameraDetector> AvailableCameras { get; }
        bool IsFlucamOnAcquisitionServer { get; }
        ICameraSetting GetCameraSetting(string name);
        RawImage AcquireImage(IScanningDetector scanningDetector, IRasterScanParams scanParams);
        RawImage AcquireImage(IPixelatingDetector pixelatingDetector, IRasterScanParams scanParams);
        /// <summary>
        /// Results come back as pairs keyed by a string per image, not as a plain list in input
        /// order.
        /// </summary>
        IEnumerable<KeyValuePair<string, RawImage>> AcquireImages(IEnumerable<IScanningDetector> scanningDetectors, IRasterScanParams scanParams);
        IEnumerable<KeyValuePair<string, RawImage>> AcquireImages(IEnumerable<IScanningDetector> scanningDetectors, IEnumerable<IPixelatingDetector> pixelatingDetectors, IRasterScanParams scanParams);
        IEnumerable<KeyValuePair<string, RawImageResult>> AcquireImagesWithMetadata(IEnumerable<IScanningDetector> scanningDetectors, IRasterScanParams scanParams);
        IEnumerable<KeyValuePair<string, RawImageResult>> AcquireImagesWithMetadata(IEnumerable<IScanningDetector> scanningDetectors, IEnumerable<IPixelatingDetector> pixelatingDetectors, IRasterScanParams scanParams);
        /// <summary>
        /// There are three AcquireCcdImage overloads: one takes a raw exposure time and gain, one a
        /// parameter object, and one a named camera setting. Only the camera-setting overload
        /// returns metadata, through RawImageResult.
        /// </summary>
        RawImage AcquireCcdImage(IFluCamDetector cameraDetector, double exposureTime, double gain);
        RawImage AcquireCcdImage(IFluCamDetector cameraDetector, IFlucamAcqParams acqParams);
        RawImageResult AcquireCcdImage(ICameraSetting camera);
        /// <summary>
        /// DeactivateCcdAcquisition and DeactivateFlucamAcquisition each take the detector.
        /// Continuous and synchronized imaging have only the detector-free DeactivateAcquisition.
        /// </summary>
        RawImage ActivateCcdAcquisition(IContinuousAcquisition detector, ICameraAcqParams acqParams, long integrationCount);
        void DeactivateCcdAcquisition(IContinuousAcquisition detector);
        RawImage ActivateFlucamAcquisition(IFluCamDetector cameraDetector, IFlucamAcqParams acqParams, long integrationCount);
        void DeactivateFlucamAcquisition(IFluCamDetector detector);
        RawImage ActivateContinuousImaging(IScanningDetector scanningDetector, IRasterScanParams scanParams, long averageCount);
        void ActivateSynchronizedImaging(IEnumerable<IScanningDetector> scanningDetector, IRasterScanParams scanParams);
        IEnumerable<KeyValuePair<string, RawImage>> AcquireNextSynchronizedFrames();
        RawImage AcquireNextSynchronizedFrame();
        void DeactivateAcquisition();
        IList<IResolution> GetSupportedScanningResolutions();
        /// <summary>
        /// Reports both dwell time limits through out parameters rather than a return value.
        /// </summary>
        void GetDwellTimeMinMax(out double dwellTimeMin, out double dwellTimeMax);
        IFluCamDetector FindFluCam();
    }
}
