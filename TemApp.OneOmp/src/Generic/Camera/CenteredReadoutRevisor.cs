/*
 * Places a square readout area in the middle of the detector's full readout area, and converts the
 * context's area back into binned coordinates. The non-generic class binds the revisor to the
 * plain ICameraAcqParams and ICameraContext interfaces.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using System;
using System.Drawing;
using System.Linq;

namespace TemApp.OneOmp.Generic.Camera
{
    public class CenteredReadoutRevisor : CenteredReadoutRevisor<ICameraAcqParams, ICameraContext>
    { }

    public class CenteredReadoutRevisor<TCameraAcqParams, TCameraContext> : Revisor<TCameraAcqParams, TCameraContext>
        where TCameraAcqParams : class, ICameraAcqParams
        where TCameraContext : class, ICameraContext
    {
        protected override void SetReadoutArea(TCameraAcqParams acqParams, TCameraContext context)
        {
            var binX = acqParams.Readout.Binning.X;
            var binY = acqParams.Readout.Binning.Y;

            // A non-square request becomes a square whose side is the larger dimension, e.g. 1024
            // by 512 becomes 1024 by 1024.
            var size = acqParams.Readout.Area.Width;
            if (acqParams.Readout.Area.Width != acqParams.Readout.Area.Height)
            {
                Log.Developer2.Information(nameof(SetReadoutArea),
                    $"Acquisition Width {acqParams.Readout.Area.Width} and Height {acqParams.Readout.Area.Height} are not same.");
                size = Math.Max(acqParams.Readout.Area.Width, acqParams.Readout.Area.Height);
                Log.Developer2.Information(nameof(SetReadoutArea), $"Setting both Height and Width to {size}.");
            }

            // Centers the binned region: with a 4096 by 4096 maximum, side 1024 and binning 2, the
            // region spans 2048 and x = y = (4096 - 2048) / 2 = 1024; integer division drops an
            // odd leftover pixel.
            var x = (context.MaximumReadOutArea.Width - (size * binX)) / 2;
            var y = (context.MaximumReadOutArea.Height - (size * binY)) / 2;

            context.FixedReadoutArea = acqParams.Readout.FixedReadoutArea;
            context.ReadoutArea = new Rectangle(x, y, binX * size, binY * size);
        }

        protected override void GetReadoutArea(TCameraAcqParams acqParams, TCameraContext context)
        {
            // Divides both size and position by the binning: the context rectangle (1024, 1024,
            // 2048, 2048) at binning 2 comes back as (512, 512, 1024, 1024).
            var height = (context.ReadoutArea.Bottom - context.ReadoutArea.Top) / context.PixelBinning.Y;
            var width = (context.ReadoutArea.Right - context.ReadoutArea.Left) / context.PixelBinning.X;

            acqParams.Readout.Area = new Rectangle(context.ReadoutArea.Left / context.PixelBinning.X,
                context.ReadoutArea.Top / context.PixelBinning.Y, width, height);

            acqParams.Readout.FixedReadoutArea = context.FixedReadoutArea;
        }
    }
}
