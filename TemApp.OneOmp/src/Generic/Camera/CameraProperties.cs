/*
 * Reports fixed camera properties (pixel size, insertability, dose sensitivity, supported
 * correction modes and readout areas) by forwarding each to the wrapped detector. The explicit
 * interface members read protected virtual properties, so a subclass can override one value while
 * the rest still come from the detector.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Generic.Camera
{
    public class CameraProperties : ICameraProperties
    {
        protected IIomCameraDetector IomCameraDetector { get; }

        public CameraProperties(IIomCameraDetector iomCameraDetector)
        {
            IomCameraDetector = iomCameraDetector.ThrowWhenNull(nameof(iomCameraDetector));
        }

        #region ICameraProperties

        IVector ICameraProperties.PixelSize => PixelSize;

        bool ICameraProperties.Insertable => Insertable;

        bool ICameraProperties.DoseSensitive => DoseSensitive;

        CorrectionMode[] ICameraProperties.SupportedCorrectionModes => SupportedCorrectionModes;

        CameraReadoutArea[] ICameraProperties.SupportedReadoutAreas => SupportedReadoutAreas;

        #endregion


        /// <summary>
        /// Each of these reads the detector on every access; nothing is cached here, so a change on
        /// the detector shows up at once.
        /// </summary>
        protected virtual IVector PixelSize => IomCameraDetector.PixelSize;

        protected virtual bool Insertable => IomCameraDetector.Insertable;

        protected virtual bool DoseSensitive => IomCameraDetector.DoseSensitive;

        protected virtual CorrectionMode[] SupportedCorrectionModes => IomCameraDetector.SupportedCorrectionModes;

        protected virtual CameraReadoutArea[] SupportedReadoutAreas => IomCameraDetector.SupportedReadoutAreas;
    }
}
