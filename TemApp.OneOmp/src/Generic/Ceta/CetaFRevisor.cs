/*
 * Extends fractionation revision with the align-integrated-image flag, copying it and the
 * fractionation settings onto a camera context and back, each time after the base class has
 * handled its own parameters.
 */
using Rendario.Applications.Common.Omp.Interface.Interface;

using TemApp.OneOmp.Generic.Camera;


namespace TemApp.OneOmp.Generic.Ceta
{
    public class CetaFRevisor : FractionationRevisor<ICetaFAcqParams, ICetaFCameraContext>
    {
        #region Virtual methods (can be overridden in derived class)

        /// <summary>
        /// Calling the base first means these writes come after anything the base class sets on the
        /// context.
        /// </summary>
        protected override void SetParametersToContext(ICetaFAcqParams acqParams, ICetaFCameraContext context, bool continuousAcquisition)
        {
            base.SetParametersToContext(acqParams, context, continuousAcquisition);

            context.AlignIntegratedImage = acqParams.AlignIntegratedImage;

            SetFractionationToContext(acqParams, context, null);
        }

        protected override void GetParametersFromContext(ICetaFAcqParams acqParams, ICetaFCameraContext context)
        {
            base.GetParametersFromContext(acqParams, context);

            acqParams.AlignIntegratedImage = context.AlignIntegratedImage;

            GetFractionationFromContext(acqParams, context);

        }

        #endregion
    }
}
