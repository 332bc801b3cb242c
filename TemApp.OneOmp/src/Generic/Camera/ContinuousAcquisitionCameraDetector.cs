namespace TemApp.OneOmp.Generic.Camera
{
    using Rendario.Applications.Common.Logging;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.Common.gen.Metadata;
    using Rendario.Imaging;
    using System;
    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.HelperClasses;
    using TemApp.OneOmp.Interfaces;
    using TemApp.OneOmp.IOM4;
    using TemApp.OneOmp.Extensions;

    /// <summary>
    /// The base <see cref="ICameraDetector"/> for all camera detecters supporting continuous acquisition
    /// </summary>
    /// <typeparam name="TIomCameraDetector">
    /// A reference to the OMP <see cref="IIomCameraDetector"/>
    /// </typeparam>
    /// <typeparam name="TCameraAcqParams">
    /// A reference to the camera acquisition parameters object
    /// </typeparam>
    /// <typeparam name="TCameraContext">
    /// A reference to the <see cref="ICameraContext"/>
    /// </typeparam>
    public abstract class ContinuousAcquisitionCameraDetector<TIomCameraDetector, TCameraAcqParams, TCameraContext> :
        CameraDetectorBase<TIomCameraDetector, TCameraAcqParams, TCameraContext, IRevisor<TCameraAcqParams, TCameraContext>>,
        IContinuousAcquisition
        where TCameraAcqParams : class, ICameraAcqParams
        where TCameraContext : class, ICameraContext
        where TIomCameraDetector : class, IIomCameraDetector
    {
        /// <summary>
        /// Get a value indicating whether or not this camera supports continuous acquisition
        /// </summary>
        protected override bool SupportsContinuousAcquisition => true;

        /// <summary>
        /// Initialize a new instance of <see cref="ContinuousAcquisitionCameraDetector{TIomCameraDetector,TCameraAcqParams,TCameraContext}"></see> class.
        /// </summary>
        /// <param name="disposeStack">
        /// <see cref="IDisposeStack"/> to register this instance to
        /// </param>
        /// <param name="platformAccess">
        /// Reference to the <see cref="IPlatformAccess"/> interface
        /// </param>
        /// <param name="instrument">
        /// Reference to the <see cref="IInstrument"/> interface
        /// </param>
        protected ContinuousAcquisitionCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIomCameraDetector iomCameraDetector, IRevisor<TCameraAcqParams, TCameraContext> revisor)
            : base(disposeStack, platformAccess, instrument, iomCameraDetector, revisor)
        {
        }

        /// <summary>
        /// This method revises the <paramref name="acqParameters"/>.
        /// </summary>
        /// <param name="acqParameters">
        /// The acquisition parameters to revise
        /// </param>
        protected override void ReviseParameters(TCameraAcqParams acqParameters)
        {
            // Throwaway mode and context objects are built only to revise the parameters. Both are
            // disposed when this lambda ends, and COM failures become AcquisitionException.
            COMUtils.Try(() =>
            {
                using var mode = CreateCameraAcquisitionMode(acqParameters.GetCapAcquisitionMode());
                using var context = CreateCameraContext(mode.Object);
                // The cast assumes the context created for this camera's mode has the camera's
                // context type.
                Revisor.ReviseParameters(acqParameters, (TCameraContext)context.Object);
            }, typeof(AcquisitionException), x => $"Error while revising parameters ({x.OverrideCOMMessage("ReviseParameters")}).");
        }

        /// <inheritdoc />
        RawImage IContinuousAcquisition.StartContinuousAcquisition(ICameraAcqParams acqParams, long integrationCount)
        {
            // Both interface calls pass straight to the ContinuousAcquisition member. The cast
            // throws InvalidCastException if parameters of another camera type are passed in.
            return ContinuousAcquisition.StartContinuousAcquisition((TCameraAcqParams)acqParams, integrationCount);
        }

        /// <inheritdoc />
        void IContinuousAcquisition.StopContinuousAcquisition()
        {
            ContinuousAcquisition.StopContinuousAcquisition();
        }
    }
}
