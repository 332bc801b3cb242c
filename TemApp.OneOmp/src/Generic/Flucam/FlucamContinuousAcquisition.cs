/*
 * Wraps the shared continuous acquisition so that a FluCam handle is held from the start of a
 * continuous run until it stops. The handle is released if starting fails, and it is released
 * after stopping even when the base stop throws.
 */
using System;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Imaging;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Generic.Camera;
using TemApp.OneOmp.Interfaces;
using IFlucamAcqParams = Rendario.Applications.Common.Omp.Interface.IFlucamAcqParams;

namespace TemApp.OneOmp.Generic.Flucam
{
    public class FlucamContinuousAcquisition :
        ContinuousAcquisition<IFlucamAcqParams, IFlucamCameraContext>
    {
        private FlucamHandle FluCamHandle { get; set; }

        /// <summary>
        /// Casts the base class's continuous-acquisition context to the FluCam context type on
        /// every read.
        /// </summary>
        public IFlucamCameraContext Context => (IFlucamCameraContext) GetContinuousAcquisitionCameraContext().Object;

        public FlucamContinuousAcquisition(
            IDisposeStack disposeStack,
            IInternalCameraDetector <IFlucamAcqParams, IFlucamCameraContext> internalCameraDetector) :
            base(disposeStack, internalCameraDetector)
        {
        }

        protected override RawImage StartContinuousAcquisition(IFlucamAcqParams acqParams, long integrationCount)
        {
            FluCamHandle = new FlucamHandle();

            try
            {
                return base.StartContinuousAcquisition(acqParams, integrationCount);
            }
            catch
            {
                // Releasing here keeps a failed start from leaving the handle held; the original
                // exception is then rethrown.
                FluCamHandle.Dispose();
                FluCamHandle = null;
                throw;
            }
        }

        protected override void StopContinuousAcquisition()
        {
            try
            {
                base.StopContinuousAcquisition();
            }
            finally
            {
                FluCamHandle?.Dispose();
                FluCamHandle = null;
            }
        }
    }
}
