/*
 * Acquires images through the base detector and recodes any result that is not 8- or 16-bit
 * unsigned into a new 16-bit unsigned image. The recoding adds 0.5, scales values above 65535 down
 * using the maximum of a 3x3 median-filtered copy so single outlier pixels do not set the scale,
 * thresholds to the 0..65535 range and casts into a fresh image, then disposes the original.
 */
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Imaging;
using RawImage = Rendario.Imaging.RawImage;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using ICameraContext = Rendario.Applications.Common.Omp.Interface.Interface.ICameraContext;

namespace TemApp.OneOmp.Generic.Camera
{
    public class OneViewCameraDetector : GenericCameraDetector
    {
        public OneViewCameraDetector(
            IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument,
            IIomCameraDetector iomCameraDetector,
            IRevisor<ICameraAcqParams, ICameraContext> revisor)
            : base(disposeStack, platformAccess, instrument, iomCameraDetector, revisor)
        {

        }

        protected override RawImageResult AcquireImage(ICameraAcqParams acqParams)
        {
            var result = base.AcquireImage(acqParams);
            // With no image there is nothing to recode, so the result is passed back as it is.
            if (result.RawImage == null)
            {
                return result;
            }

            if (IsRecodingNeeded(result.RawImage))
            {
                var recoded = RecodeImage(result.RawImage);
                // The original is disposed only after the recoded copy exists, because RecodeImage
                // writes its intermediate steps into that same buffer.
                result.RawImage?.Dispose();
                result.RawImage = recoded;
            }

            return result;
        }

        private RawImage RecodeImage(RawImage image)
        {
            image.ThrowWhenNull(nameof(image));
            using (var ripl = new RIPL())
            {
                // Works in place: the later squash, threshold and cast steps all read this
                // modified buffer, so their order matters.
                ripl.Basic.Add(image, 0.5d, image);
                SquashFloatImage(ripl, image);
                ripl.Basic.Threshold(image, 0, 0, ushort.MaxValue, ushort.MaxValue, image);
                // The target is a new 16-bit unsigned image with the same width and height, and it
                // replaces the original in the result.
                var result = new RawImage(new RawImage.DescriptorData(image.Descriptor.Width, image.Descriptor.Height, 16, RawImage.Encoding.Unsigned), RawImage.Access.ReadWrite);
                ripl.Conversions.Cast(result, image);
                return result;
            }
        }

        private static void SquashFloatImage(RIPL ripl, RawImage image)
        {
            image.ThrowWhenNull(nameof(image));
            // we need squashing for OneView 2Mpx Cam
            double max = ripl.Statistics.Maximum(image);
            // Example: a maximum of 70000 runs the median path below, while a maximum of 65535 or
            // less leaves the image unscaled.
            if (max <= ushort.MaxValue)
            {
                // fast escape if the values already fit into 16 bits.
                return;
            }

            using (var median = ripl.Filters.Median(image, new Size(3, 3)))
            {
                // max without outliers
                double medMax = ripl.Statistics.Maximum(median);
                // Example: medMax 131070 gives a factor of 0.5, so the median maximum maps to
                // 65535; outlier pixels above it stay high until the threshold step.
                if (medMax > ushort.MaxValue)
                {
                    ripl.Basic.Multiply(image, ushort.MaxValue / medMax, image);
                }
            }
        }

        private static bool IsRecodingNeeded(RawImage image)
        {
            // Example: 16-bit unsigned is kept as it is, while 32-bit float or 16-bit signed needs
            // recoding.
            return image.Descriptor.Encoding != RawImage.Encoding.Unsigned ||
                   (image.Descriptor.Bits != 8 && image.Descriptor.Bits != 16);
        }
    }
}
