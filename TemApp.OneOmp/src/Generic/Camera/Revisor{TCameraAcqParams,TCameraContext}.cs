using System.Drawing;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Base;

namespace TemApp.OneOmp.Generic.Camera
{
    /// <summary>
    /// Converts/Revises the acquired parameters from the UI to the ICameraContext structure.
    /// </summary>
    public class Revisor<TCameraAcqParams, TCameraContext> : RevisorBase<TCameraAcqParams, TCameraContext>
       where TCameraAcqParams : class, ICameraAcqParams
       where TCameraContext : class, ICameraContext
    {
        /// <summary>
        /// Gets the given <paramref name="acqParams"/> from the given <paramref name="context"/>.
        /// This implementation delegates the work to other methods, which could be overwritten
        /// in derived classes. E.g. <see cref="GetExposureSettings(ICameraAcqParams, ICameraContext)"/> or
        /// <see cref="GetReadoutArea"/>.
        /// </summary>
        protected virtual void GetParametersFromContext(TCameraAcqParams acqParams, TCameraContext context)
        {
            GetBinning(acqParams, context);
            GetReadoutArea(acqParams, context);
            GetExposureSettings(acqParams, context);
        }

        /// <summary>
        /// Sets the given <paramref name="acqParams"/> to the given <paramref name="context"/>.
        /// This implementation delegates the work to other methods, which could be overwritten
        /// in derived classes. E.g. <see cref="SetExposureSettings"/> or
        /// <see cref="SetReadoutArea"/>.
        /// </summary>
        protected virtual void SetParametersToContext(TCameraAcqParams acqParams, TCameraContext context, bool continuousAcquisition)
        {
            // Gain correction is always forced here, whatever the caller set before.
            context.AcquisitionMode = continuousAcquisition
                ? CameraAcquisitionMode.ContinuousAcquisition
                : CameraAcquisitionMode.SingleAcquisition;

            context.CorrectionMode = CorrectionMode.Gain;

            SetBinning(acqParams, context);
            SetReadoutArea(acqParams, context);
            SetExposureSettings(acqParams, context);
        }

        /// <summary>
        /// Can be overwritten to perform certain checks on the parameters set or displayed.
        /// NOTE: The given <paramref name="acqParams"/> are not changed in the context of this method.
        /// </summary>
        protected virtual void CheckSetParameters(TCameraAcqParams acqParams, TCameraContext context)
        {
        }

        /// <summary>
        /// Gets the readout area parameters from the context and stores them in the given ICameraAcqParams.
        /// </summary>
        protected virtual void GetReadoutArea(TCameraAcqParams acqParams, TCameraContext context)
        {
            Rectangle readoutArea = acqParams.Readout.Area;
            // The context holds the area in unbinned pixels, so it is divided by binning, e.g.
            // height 2048 at binning 2 gives 1024.
            readoutArea.Height = (context.ReadoutArea.Bottom - context.ReadoutArea.Top) / context.PixelBinning.Y;
            readoutArea.Width = (context.ReadoutArea.Right - context.ReadoutArea.Left) / context.PixelBinning.X;
            // Area is a Rectangle struct, so the height and width changed above go to this local
            // copy, which is then written back to acqParams.Readout.Area.
            acqParams.Readout.Area = readoutArea;
            acqParams.Readout.FixedReadoutArea = context.FixedReadoutArea;
        }

        /// <summary>
        /// Sets the readout area parameters from a ICameraAcqParams to a ICameraContext.
        /// Note that the readout area depends on the camera and that not every implementation
        /// supports setting the readout area. In such cases, this method does nothing.
        /// The default implementation of this method handles the cases in which the camera
        /// supports setting the readout area.
        /// </summary>
        protected virtual void SetReadoutArea(TCameraAcqParams acqParams, TCameraContext context)
        {
            // Binning in SetBinning is read without this check, so a null Readout still throws
            // there, before this method is called.
            if (acqParams.Readout == null)
            {
                return;
            }

            long xBin = acqParams.Readout.Binning.X;
            long yBin = acqParams.Readout.Binning.Y;

            context.FixedReadoutArea = acqParams.Readout.FixedReadoutArea;
            // Scales the binned area back to detector pixels, e.g. width 1024 at binning 2 gives
            // 2048; the long product is cast to int without a check.
            context.ReadoutArea = new Rectangle(
                (int)(xBin * acqParams.Readout.Area.Left),
                (int)(yBin * acqParams.Readout.Area.Top),
                (int)(xBin * acqParams.Readout.Area.Width),
                (int)(yBin * acqParams.Readout.Area.Height));
        }

        /// <summary>
        /// Sets the exposure parameters from a ICameraAcqParams to a ICameraContext.
        /// Note that the exposure depends on the camera and that not every implementation
        /// supports setting the exposure. In such cases, this method does nothing.
        /// The default implementation of this method handles the cases in which the camera
        /// supports setting the exposure.
        /// </summary>
        protected virtual void SetExposureSettings(TCameraAcqParams acqParams, TCameraContext context)
        {
            context.ExposureTime = acqParams.Exposure.ExposureTime;
        }

        protected override void SetParametersAndReviseContextForSingleAcquisition(TCameraAcqParams acqParameters, TCameraContext context)
        {
            acqParameters.ThrowWhenNull(nameof(acqParameters));
            context.ThrowWhenNull(nameof(context));
            SetParametersToContext(acqParameters, context, false);
            // Revise may change the values set, so CheckSetParameters then sees the revised
            // context.
            context.Revise();
            CheckSetParameters(acqParameters, context);
        }

        protected override void SetParametersAndReviseContextForContinuousAcquisition(TCameraAcqParams acqParameters, TCameraContext context)
        {
            acqParameters.ThrowWhenNull(nameof(acqParameters));
            context.ThrowWhenNull(nameof(context));
            SetParametersToContext(acqParameters, context, true);
            context.Revise();
            CheckSetParameters(acqParameters, context);
        }

        protected override void ReviseParameters(TCameraAcqParams acqParameters, TCameraContext context, bool isContinuousAcquisition)
        {
            acqParameters.ThrowWhenNull(nameof(acqParameters));
            context.ThrowWhenNull(nameof(context));
            if (isContinuousAcquisition)
            {
                SetParametersAndReviseContextForContinuousAcquisition(acqParameters, context);
            }
            else
            {
                SetParametersAndReviseContextForSingleAcquisition(acqParameters, context);
            }

            // Read back after revision so acqParams reflect what the camera actually accepted.
            GetParametersFromContext(acqParameters, context);
        }

        /// <summary>
        /// Sets the given <paramref name="acqParams"/> to the given <paramref name="context"/>'s PixelBinning.
        /// </summary>
        private static void SetBinning(ICameraAcqParams acqParams, ICameraContext context)
        {
            context.PixelBinning = new Resolution(acqParams.Readout.Binning.X, acqParams.Readout.Binning.Y);
        }

        /// <summary>
        /// Gets the given <paramref name="acqParams"/> of the given <paramref name="context"/>'s ExposureTime.
        /// </summary>
        private static void GetExposureSettings(ICameraAcqParams acqParams, ICameraContext context)
        {
            acqParams.Exposure.ExposureTime = context.ExposureTime;
        }

        /// <summary>
        /// Gets the given <paramref name="acqParams"/> from the given <paramref name="context"/>'s PixelBinning.
        /// </summary>
        private static void GetBinning(ICameraAcqParams acqParams, ICameraContext context)
        {
            acqParams.Readout.Binning.X = context.PixelBinning.X;
            acqParams.Readout.Binning.Y = context.PixelBinning.Y;
        }
    }
}
