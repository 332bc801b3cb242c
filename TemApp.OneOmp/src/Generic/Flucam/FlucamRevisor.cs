/*
 * Copies FluCam acquisition parameters onto a FluCam camera context. It mirrors binning and
 * exposure time into the readout and exposure sub-settings and lets the base revisor apply the
 * rest. It then maps the correction mode, applies a nonzero gain, and chooses between single and
 * dual (HDR) exposure.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Generic.Camera;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Generic.Flucam
{
    public class FlucamRevisor: Revisor<IFlucamAcqParams, IFlucamCameraContext>
    {
        /// <summary>
        /// BadPixel maps to None, so it gets no correction on the context; a mode missing from the
        /// map makes the lookup throw KeyNotFoundException.
        /// </summary>
        private IDictionary<FlucamCorrectionMode, CorrectionMode> CorrectionMap { get; } =
            new Dictionary<FlucamCorrectionMode, CorrectionMode>
            {
                {FlucamCorrectionMode.None, CorrectionMode.None},
                {FlucamCorrectionMode.BadPixel, CorrectionMode.None},
                {FlucamCorrectionMode.NonUniformity, CorrectionMode.NonUniformityOnly},
                {FlucamCorrectionMode.Full, CorrectionMode.Full},
            };

        public FlucamRevisor(IIomFlucamCameraDetector iomFlucamCameraDetector)
        {
            // The argument is only null-checked, not stored.
            iomFlucamCameraDetector.ThrowWhenNull(nameof(iomFlucamCameraDetector));
        }

        protected override void SetParametersToContext(
            IFlucamAcqParams acqParams,
            IFlucamCameraContext context,
            bool continuousAcquisition)
        {
            // Set before the base call, so the copied values are already in place when it runs.
            acqParams.Readout.Binning = acqParams.Binning;
            acqParams.Exposure.ExposureTime = acqParams.ExposureTime;
            base.SetParametersToContext(acqParams, context, continuousAcquisition);
            context.CorrectionMode = CorrectionMap[acqParams.CorrectionMode];

            // A gain of 0 leaves the context gain unchanged; any other value, such as 2.5 or -1,
            // is written.
            if (Math.Abs(acqParams.Gain) > 0)
            {
                context.Gain = acqParams.Gain;
            }

            Log.Developer2.Information($"SetParametersToContext Binning {context.PixelBinning.Y} Gain {context.Gain} " +
                $"ReadoutArea " +
                $"Top {context.ReadoutArea.Top} " +
                $"Bottom {context.ReadoutArea.Bottom} " +
                $"Left {context.ReadoutArea.Left} " +
                $"Right {context.ReadoutArea.Right}");
        }

        protected override void SetExposureSettings(IFlucamAcqParams acqParams, IFlucamCameraContext context)
        {
            // Parameters that belong to another detector type leave the context's exposure
            // untouched.
            if (!(acqParams.CameraDetector is IFluCamCameraDetector))
            {
                Log.Developer2.Information("Camera type is not correct, not going to set exposure.");
                return;
            }

            if (!acqParams.DualExposure)
            {
                base.SetExposureSettings(acqParams, context);
                return;
            }

            // Dual exposure skips the base exposure settings: HDR is enabled first, then only the
            // exposure time is written.
            context.EnableHDRExposureSettings();
            context.ExposureTime = acqParams.ExposureTime;
            Log.Developer2.Information($"Dual Exposure {context.ExposureTime}");
        }
    }
}
