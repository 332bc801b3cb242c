/*
 * Copies Falcon EC parameters such as electron counting, alignment and fractionation in both
 * directions between the acquisition parameters and the context. It also records which correction
 * mode the context reported after the parameters were set. CheckSetParameters then compares the
 * context's current mode with that recorded mode, so the check only works if it runs after
 * SetParametersToContext. Reading parameters back from the context resets the recorded mode to
 * Off, which turns the check off.
 */
namespace TemApp.OneOmp.Generic.Falcon
{
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;

    using TemApp.OneOmp.Generic.Camera;

    /// <summary>
    /// The revisor of FalconECAcqParams, taking care of setting the acquisition parameters on the context.
    /// </summary>
    public class FalconECRevisor : FractionationRevisor<IFalconECAcqParams, IFalconECContext>
    {
        /// <summary>
        /// The value is shared between calls, so the outcome of CheckSetParameters depends on which
        /// of the set or get methods ran last.
        /// </summary>
        private CorrectionMode SpecifiedMode { get; set; }

        /// <inheritdoc />
        protected override void SetParametersToContext(IFalconECAcqParams acqParams, IFalconECContext context, bool continuousAcquisition)
        {
            base.SetParametersToContext(acqParams, context, continuousAcquisition);
            context.ElectronCounting = acqParams.ElectronCounting;
            context.AlignIntegratedImage = acqParams.AlignIntegratedImage;
            // The label uses local time to the second, so two recordings started within the same
            // second get the same label.
            context.RecordingLabel = string.Format("TEMApps_{0:yyyyMMdd_HHmmss}", System.DateTime.Now);
            context.RecordFinalImage = false;
            this.SetFractionationToContext(acqParams, context, acqParams.FalconECCameraDetector.CameraType.ToString());
            // The mode is captured after all the parameters are set, so it reflects what the
            // context ended up with, not what was requested.
            this.SpecifiedMode = context.CorrectionMode;
        }

        /// <inheritdoc />
        protected override void GetParametersFromContext(IFalconECAcqParams acqParams, IFalconECContext context)
        {
            base.GetParametersFromContext(acqParams, context);
            acqParams.ElectronCounting = context.ElectronCounting;
            acqParams.AlignIntegratedImage = context.AlignIntegratedImage;
            this.GetFractionationFromContext(acqParams, context);
            // Off matches neither switch case below, so after a read-back CheckSetParameters skips
            // the correction check.
            this.SpecifiedMode = CorrectionMode.Off;
        }

        /// <inheritdoc />
        protected override void CheckSetParameters(IFalconECAcqParams acqParams, IFalconECContext context)
        {
            base.CheckSetParameters(acqParams, context);

            // Modes other than Dark and Full, including Off, are not checked.
            switch (this.SpecifiedMode)
            {
                case CorrectionMode.Dark:
                    CheckDarkCorrectionModeAvailability(acqParams, context);
                    break;
                case CorrectionMode.Full:
                    CheckFullCorrectionModeAvailability(acqParams, context);
                    break;
            }
        }

        private static void CheckFullCorrectionModeAvailability(ICameraAcqParams acqParams, IFalconECContext context)
        {
            // This throws if the context no longer reports Full, for example after it dropped back
            // to Dark or Off.
            if (context.CorrectionMode != CorrectionMode.Full)
            {
                throw new AcquisitionException("No dark or gain correction available for " + acqParams.CameraDetector.CommercialName);
            }
        }

        private static void CheckDarkCorrectionModeAvailability(ICameraAcqParams acqParams, IFalconECContext context)
        {
            // This requires an exact match with Dark, so a context that now reports Full also
            // fails this check.
            if (context.CorrectionMode != CorrectionMode.Dark)
            {
                throw new AcquisitionException("No dark correction available for detector " + acqParams.CameraDetector.CommercialName);
            }
        }
    }
}
