using System.Drawing;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

using TemApp.OneOmp.Generic.Camera;


namespace TemApp.OneOmp.Generic.Ceta
{
    /// <summary>
    /// Revises the settings for cameras of type 'Ceta' (e.g. Velox)
    /// </summary>
    public class CetaRevisor : CenteredReadoutRevisor<ICetaAcqParams, ICetaCameraContext>
    {
        #region Overridden methods

        /// <summary>
        /// Reads back sub-frame and shutter settings after the base values so acqParams match the
        /// revised context.
        /// </summary>
        protected override void GetParametersFromContext(ICetaAcqParams acqParams, ICetaCameraContext context)
        {
            base.GetParametersFromContext(acqParams, context);
            GetSubFramesFromContext(acqParams, context);
            GetCloseShutterOptionFromContext(acqParams, context);
        }

        protected override void SetParametersToContext(ICetaAcqParams acqParams, ICetaCameraContext context, bool continuousAcquisition)
        {
            base.SetParametersToContext(acqParams, context, continuousAcquisition);

            // Velox does not allow read-out area to be changed in continuous acquisition mode, so don't set it here.
            if (!continuousAcquisition)
            {
                // NOTE: Velox expects "PixelSkipping" to be "All" or "None" for all cameras, so set this explicitly.
                context.PixelSkipping = new Size {Width = 0, Height = 0};
            }

            SetSubFramesOnContext(acqParams, context);

            SetCloseShutterOptionOnContext(acqParams, context);

            // Noise reduction is mapped onto correlated double sampling.
            context.CorrelatedDoubleSampling = acqParams.NoiseReduction;
        }

        /// <summary>
        /// Must run before the base revision so the revised parameters use the maximum read-out
        /// area.
        /// </summary>
        protected override void SetParametersAndReviseContextForContinuousAcquisition(ICetaAcqParams acqParameters, ICetaCameraContext context)
        {
            // Velox does not allow read-out area to be changed in continuous acquisition mode, so set max read-out area here
            context.ReadoutArea = context.MaximumReadOutArea;

            base.SetParametersAndReviseContextForContinuousAcquisition(acqParameters, context);
        }

        protected virtual void SetSubFramesOnContext(ICetaAcqParams acqParams, ICetaCameraContext context)
        {
            context.NumberOfCombinedSubFrames = acqParams.FramesSummed;
        }

        protected virtual void SetCloseShutterOptionOnContext(ICetaAcqParams acqParams, ICetaCameraContext context)
        {
            // The shutter is closed during readout only when the rolling shutter is off; the
            // getter inverts this back.
            context.CloseShutterDuringReadout = !acqParams.RollingShutter;
        }

        protected virtual void GetSubFramesFromContext(ICetaAcqParams acqParams, ICetaCameraContext context)
        {
            acqParams.FramesSummed = context.NumberOfCombinedSubFrames;
        }

        protected virtual void GetCloseShutterOptionFromContext(ICetaAcqParams acqParams, ICetaCameraContext context)
        {
            acqParams.RollingShutter = !context.CloseShutterDuringReadout;
        }

        #endregion
    }
}
