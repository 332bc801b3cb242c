/*
 * Acquires single CETA images and revises CETA acquisition parameters through a revisor applied to
 * short-lived IOM camera contexts. A single acquisition runs in this order: apply the generic
 * settings, create the acquisition mode, create a CETA context and have the revisor push the
 * parameters into it, then delegate to the base acquisition. Continuous acquisition only uses a
 * context to revise the parameters, and that context is discarded afterwards. Both paths dispose
 * the context before the acquisition mode.
 */
namespace TemApp.OneOmp.Generic.Ceta
{
    using System;

    using Rendario.Applications.Common.Omp.Interface;

    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Extensions;
    using TemApp.OneOmp.Generic.Camera;
    using TemApp.OneOmp.Interfaces;
    using TemApp.OneOmp.Interfaces.CameraCapabilities;
    using TemApp.OneOmp.IOM4;

    using Contexts = Rendario.Applications.Common.Omp.Interface.Interface;

    /// <summary>
    /// Generic implementation of CETA camera detector.
    /// </summary>
    public class CetaCameraDetector :
        ContinuousAcquisitionCameraDetector<IIomCetaCameraDetector, ICetaAcqParams, Contexts.ICetaCameraContext>,
        ICetaCameraDetector
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CetaCameraDetector"/> class.
        /// </summary>
        public CetaCameraDetector(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            IInstrument instrument,
            IIomCetaCameraDetector iomCameraDetector,
            IRevisor<ICetaAcqParams, Contexts.ICetaCameraContext> revisor)
            : base(disposeStack, platformAccess, instrument, iomCameraDetector, revisor)
        {
        }

        /// <inheritdoc />
        protected override ICameraAcqParams GetDefaultAcqParams()
        {
            // Passes this detector as the unified detector, so the new parameters point back to
            // the instance that created them.
            return new CetaAcqParams(this.IomCameraDetector, this);
        }

        /// <inheritdoc />
        protected override RawImageResult AcquireImage(ICetaAcqParams acqParams)
        {
            // Any failure in preparation, context setup or the acquisition itself ends up in the
            // single catch below.
            try
            {
                this.PrepareGenericAcquisitionSettings(acqParams);

                // The acquisition mode must exist before the context, because the context is built
                // from it.
                using (var cameraAcquisitionMode = this.CreateCameraAcquisitionMode(acqParams.GetCapAcquisitionMode(false)))
                using (var context = this.PrepareCameraContext(cameraAcquisitionMode.Object, acqParams))
                {
                    // The return happens inside both using blocks, so the context and then the
                    // mode are disposed after the base overload has produced the image.
                    return this.AcquireImage(cameraAcquisitionMode.Object, context.Object);
                }
            }
            catch (Exception e)
            {
                // The packet-loss check runs first and may throw its own exception, which takes
                // the place of the generic AcquisitionException below.
                this.ThrowWhenPacketLossIssue(e);
                var exceptionMessage = e.Message;
                // An exception with a null or empty message gets a fixed fallback text, so the
                // rethrown error always carries a message.
                if (string.IsNullOrEmpty(exceptionMessage))
                {
                    exceptionMessage = "Error while acquiring CCD image.";
                }

                throw e.OverrideCOMException<AcquisitionException>(exceptionMessage);
            }
        }

        /// <inheritdoc />
        protected override IDisposable<Contexts.ICameraContext> CreateCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            // Unlike PrepareCameraContext, this returns the context without applying any
            // acquisition parameters to it.
            return this.IomCameraDetector.CreateCetaCameraContext(cameraAcquisitionMode);
        }

        /// <inheritdoc />
        protected override IDisposable<Contexts.ICetaCameraContext> PrepareCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode, ICetaAcqParams acqParams)
        {
            var context = this.IomCameraDetector.CreateCetaCameraContext(cameraAcquisitionMode);
            // The revisor writes the parameters into the new context for a single acquisition; the
            // caller disposes the returned context.
            this.Revisor.SetParametersAndReviseContextForSingleAcquisition(acqParams, context.Object);
            return context;
        }

        /// <summary>
        /// Revises the acquisition parameters for a continuous acquisition.
        /// </summary>
        /// <param name="acqParameters">The acquisition parameters.</param>
        protected virtual void ReviseParametersForContinuousAcquisition(ICetaAcqParams acqParameters)
        {
            // A temporary mode and context are built only so the revisor has something to revise
            // against, and both are disposed when the block ends.
            using (var cameraAcquisitionMode = this.CreateCameraAcquisitionMode(acqParameters.GetCapAcquisitionMode(false)))
            using (var context = this.IomCameraDetector.CreateCetaCameraContext(cameraAcquisitionMode.Object))
            {
                // The true argument selects the continuous-acquisition form of revision.
                this.Revisor.ReviseParameters(acqParameters, context.Object, true);
            }
        }

        /// <summary>
        /// The explicit interface member forwards to the protected virtual method, so a subclass
        /// override also applies to callers that go through the interface.
        /// </summary>
        void ICetaCameraDetector.ReviseParametersForContinuousAcquisition(ICetaAcqParams acqParameters)
        {
            this.ReviseParametersForContinuousAcquisition(acqParameters);
        }
    }
}
