/*
 * Adapts an IOM ICameraContext2 to the common camera-context model. It converts acquisition mode,
 * correction mode, binning, readout area and exposure time between IOM types and application types
 * in the same way as CameraContext. It differs in how it keeps the exposure settings: only the
 * settings object is stored. The disposable wrapper lives only on the dispose stack, so it is
 * released together with this context. The constructor attaches the settings' IOM object to the
 * IOM context before any exposure time is read or written.
 */
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using Rendario.Imaging.gen.Pipeline;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Generic.Camera;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Camera
{
    public class CameraContext2 : CameraContext2<IIomCameraDetector, IomAcquisitionCameraRCW.ICameraContext2>
    {
        public CameraContext2(IPlatformAccess platformAccess, IIomCameraDetector iomCameraDetector, IomAcquisitionCameraRCW.ICameraContext2 iomCameraContext, bool releaseContext = true)
            : base(platformAccess, iomCameraDetector, iomCameraContext, releaseContext)
        {
        }
    }

    public class CameraContext2<TIomCameraDetector, TIOMICameraContext> : CameraContextBase<TIomCameraDetector, TIOMICameraContext>
        where TIomCameraDetector: class, IIomCameraDetector where TIOMICameraContext: class, IomAcquisitionCameraRCW.ICameraContext2
    {
        /// <summary>
        /// Get-only and assigned once in the constructor; the disposable wrapper around it is held
        /// only by DisposeStack.
        /// </summary>
        protected ICameraExposureSettings CameraExposureSettings { get; }

        protected override CameraAcquisitionMode AcquisitionMode { get => IOMCameraContext.AcquisitionMode.ToOmpCameraAcquisitionMode(); set => IOMCameraContext.AcquisitionMode = value.ToIomCameraAcquisitionMode(); }
        protected override CorrectionMode CorrectionMode { get => IOMCameraContext.CorrectionMode.ToOmpCorrectionMode(); set => IOMCameraContext.CorrectionMode = value.ToIomCorrectionMode(); }

        protected override IResolution[] SupportedBinnings => IomCameraDetector.SupportedPixelBinningValues;
        protected override BinningMode[] SupportedBinningModes => IomCameraDetector.SupportedBinningModes;
        /// <summary>
        /// The converted IOM size is disposed when the using block ends, right after the
        /// assignment.
        /// </summary>
        protected override IResolution PixelBinning { get => IOMCameraContext.PixelBinning.ToResolution(true); set { using (var iomSize2DIntDisposable = value.ToSize2DInt()) { IOMCameraContext.PixelBinning = iomSize2DIntDisposable.Object; } } }

        protected override Rectangle MaximumReadOutArea => IomCameraDetector.MaximumReadOutArea;
        /// <summary>
        /// The temporary IOM rectangle is disposed immediately after it is assigned to the IOM
        /// context.
        /// </summary>
        protected override Rectangle ReadoutArea { get => IOMCameraContext.ReadoutArea.ToRectangle(true); set { using (var iomRectangleIntDisposable = value.ToRectangleInt()) { IOMCameraContext.ReadoutArea = iomRectangleIntDisposable.Object; } } }
        /// <summary>
        /// A plain auto-property that never reaches the IOM context.
        /// </summary>
        protected override CameraReadoutArea FixedReadoutArea { get; set; }

        protected override RangeData<double> ExposureTimeRange => IOMCameraContext.GetSupportedExposureTimeRange().ToRangeData();
        protected override double ExposureTime { get => CameraExposureSettings.ExposureTime; set => CameraExposureSettings.ExposureTime = value; }
        
        protected override IPipelineSource Output => IOMCameraContext.Output;
        
        public CameraContext2(IPlatformAccess platformAccess, TIomCameraDetector iomCameraDetector, TIOMICameraContext iomCameraContext, bool releaseContext = true): base(platformAccess, iomCameraDetector, iomCameraContext, releaseContext)
        {
            // Push hands the wrapper to the dispose stack, and .Object unwraps it, so nothing else
            // needs to dispose these settings.
            CameraExposureSettings = DisposeStack.Push(iomCameraDetector.CreateCameraExposureSettings(NotCapAvailableCameraAcquisitionMode.Instance)).Object;
            
            // Depends on the assignment above; it links the new settings' IOM object to the IOM
            // context so ExposureTime changes apply to it.
            IOMCameraContext.ExposureSettings = CameraExposureSettings.IOMSource.As<IomAcquisitionCameraRCW.ICameraExposureSettings>();
        }

        protected override bool Revise()
        {
            return IOMCameraContext.Revise();
        }
    }
}
