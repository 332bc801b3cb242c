/*
 * Adapts an IOM camera context to the common camera-context model. Acquisition mode, correction
 * mode, binning, readout area and exposure time are converted between the IOM types and the
 * application's types on every read and write. The non-generic class fixes the type arguments for
 * the usual case, and the generic class does the work. The constructor creates exposure settings
 * from the detector and registers them on the dispose stack. It then attaches their IOM object to
 * the IOM context, and from then on ExposureTime goes through those settings.
 */
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using Rendario.Imaging.gen.Pipeline;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Generic.Camera;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Camera
{
    public class CameraContext : CameraContext<IIomCameraDetector, IomAcquisitionCameraRCW.ICameraContext>
    {
        public CameraContext(IPlatformAccess platformAccess, IIomCameraDetector iomCameraDetector, IomAcquisitionCameraRCW.ICameraContext iomCameraContext, bool releaseContext = true)
            : base(platformAccess, iomCameraDetector, iomCameraContext, releaseContext)
        {   
        }
    }

    public class CameraContext<TIomCameraDetector, TIOMICameraContext> : CameraContextBase<TIomCameraDetector, TIOMICameraContext>
        where TIomCameraDetector: class, IIomCameraDetector where TIOMICameraContext: class, IomAcquisitionCameraRCW.ICameraContext
    {
        protected IDisposable<ICameraExposureSettings> DisposableCameraExposureSettings { get; set; }
        /// <summary>
        /// Dereferences the wrapper on every access, so it relies on
        /// DisposableCameraExposureSettings having been set, which the constructor does.
        /// </summary>
        protected ICameraExposureSettings CameraExposureSettings => DisposableCameraExposureSettings.Object;

        protected override CameraAcquisitionMode AcquisitionMode { get => IOMCameraContext.AcquisitionMode.ToOmpCameraAcquisitionMode(); set => IOMCameraContext.AcquisitionMode = value.ToIomCameraAcquisitionMode(); }
        protected override CorrectionMode CorrectionMode { get => IOMCameraContext.CorrectionMode.ToOmpCorrectionMode(); set => IOMCameraContext.CorrectionMode = value.ToIomCorrectionMode(); }

        protected override IResolution[] SupportedBinnings => IomCameraDetector.SupportedPixelBinningValues;
        protected override BinningMode[] SupportedBinningModes => IomCameraDetector.SupportedBinningModes;
        /// <summary>
        /// The IOM size created by ToSize2DInt sits in a using block, so it is disposed as soon as
        /// the assignment to the IOM context returns; the getter converts back on each read.
        /// </summary>
        protected override IResolution PixelBinning { get => IOMCameraContext.PixelBinning.ToResolution(true); set { using (var iomSize2DIntDisposable = value.ToSize2DInt()) { IOMCameraContext.PixelBinning = iomSize2DIntDisposable.Object; } } }

        protected override Rectangle MaximumReadOutArea => IomCameraDetector.MaximumReadOutArea;
        /// <summary>
        /// Same pattern as PixelBinning: the temporary IOM rectangle is disposed right after it is
        /// assigned to the IOM context.
        /// </summary>
        protected override Rectangle ReadoutArea { get => IOMCameraContext.ReadoutArea.ToRectangle(true); set { using (var iomRectangleIntDisposable = value.ToRectangleInt()) { IOMCameraContext.ReadoutArea = iomRectangleIntDisposable.Object; } } }
        /// <summary>
        /// Held only in this wrapper; no shown code forwards it to the IOM context.
        /// </summary>
        protected override CameraReadoutArea FixedReadoutArea { get; set; }

        protected override RangeData<double> ExposureTimeRange => IOMCameraContext.GetSupportedExposureTimeRange().ToRangeData();
        /// <summary>
        /// Reads and writes the settings object that the constructor created, whose IOM source is
        /// the one attached to the IOM context.
        /// </summary>
        protected override double ExposureTime { get => CameraExposureSettings.ExposureTime; set => CameraExposureSettings.ExposureTime = value; }
        
        protected override IPipelineSource Output => IOMCameraContext.Output;
        
        public CameraContext(IPlatformAccess platformAccess, TIomCameraDetector iomCameraDetector, TIOMICameraContext iomCameraContext, bool releaseContext = true): base(platformAccess, iomCameraDetector, iomCameraContext, releaseContext)
        {
            // Pushing the created settings onto DisposeStack ties their release to this context,
            // and the returned wrapper is kept for later access.
            DisposableCameraExposureSettings = DisposeStack.Push(iomCameraDetector.CreateCameraExposureSettings(NotCapAvailableCameraAcquisitionMode.Instance));
            
            // This must run after the settings are created above; it attaches their IOM object to
            // the IOM context.
            IOMCameraContext.ExposureSettings = CameraExposureSettings.IOMSource.As<IomAcquisitionCameraRCW.ICameraExposureSettings>();
        }

        /// <summary>
        /// Returns the IOM context's Revise result unchanged.
        /// </summary>
        protected override bool Revise()
        {
            return IOMCameraContext.Revise();
        }
    }
}
