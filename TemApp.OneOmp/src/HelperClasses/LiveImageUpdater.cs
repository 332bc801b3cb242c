/*
 * Keeps a write-access live image in step with incoming camera frames. The constructor sizes the
 * live image from the first frame and decides once whether frames need recoding. Each
 * UpdateLiveImage call then either copies the frame's bytes straight in, or first clones the frame
 * and squashes, thresholds and casts it to 16-bit unsigned. Copying dispatches on encoding and
 * pixel byte width to one generic raw byte copy.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Rendario.Applications.Common.Logging;
using Rendario.Imaging;
using TemApp.OneOmp.Interfaces;
using static TemApp.Core.Utilities.Extensions.GenericsUtils;

namespace TemApp.OneOmp.HelperClasses
{
    public class LiveImageUpdater : ILiveImageUpdater
    {
        #region Declaration of class fields
        /// <summary>
        /// Decided once from the first frame; later frames passed to UpdateLiveImage are not
        /// re-checked against it.
        /// </summary>
        private bool _recodingNeededForLiveView;
        #endregion

        #region Properties
        protected ILogMessage Log { get; }

        public RawImage LiveImage { get; set; }
        #endregion

        public LiveImageUpdater(RawImage currentFrame)
        {
            Log = new LogMessage(Constants.LogOriginator, GetType());
            // Must run first, because it sets the recoding flag and creates LiveImage, and
            // UpdateLiveImage relies on both.
            InitializeLiveImage(currentFrame);
            UpdateLiveImage(currentFrame);
        }

        public void UpdateLiveImage(RawImage currentFrame)
        {
            if (_recodingNeededForLiveView)
            {
                // RecodeImage alters its input in place, so it works on a clone and leaves the
                // caller's frame unchanged; both temporary images are disposed here.
                using (var clone = CloneImage(currentFrame))
                using (var recoded = RecodeImage(clone))
                {
                    CopyImageData(recoded, LiveImage);
                }
            }
            else
            {
                // Copy data to live image 
                CopyImageData(currentFrame, LiveImage);
            }
        }

        private void InitializeLiveImage(RawImage currentFrame)
        {
            var liveImageEncoding = currentFrame.Descriptor.Encoding;
            var liveImageBits = currentFrame.Descriptor.Bits;
            // Only signed or unsigned frames with whole-byte pixels are copied as they are. For
            // example, a 12-bit unsigned frame (12 % 8 = 4) or any float frame is recoded into a
            // 16-bit unsigned live image.
            if ((currentFrame.Descriptor.Encoding != RawImage.Encoding.Unsigned &&
                currentFrame.Descriptor.Encoding != RawImage.Encoding.Signed) ||
                currentFrame.Descriptor.Bits % 8 != 0)
            {
                _recodingNeededForLiveView = true;
                liveImageEncoding = RawImage.Encoding.Unsigned;
                liveImageBits = 16;
            }
            else
            {
                _recodingNeededForLiveView = false;
            }

            LiveImage = new RawImage(new Size(currentFrame.Descriptor.Width, currentFrame.Descriptor.Height), liveImageEncoding,
                liveImageBits, RawImage.Access.Write);

            Log.Developer2.Information(nameof(UpdateLiveImage),
                $"Created image for live view ({currentFrame.Descriptor.Width} x {currentFrame.Descriptor.Height}, {currentFrame.Descriptor.Encoding}, {currentFrame.Descriptor.Bits}-bits)");

            Log.Developer2.Information(nameof(UpdateLiveImage),
                $"Recoding needed for live view: {_recodingNeededForLiveView}");
        }

        /// <summary>
        /// Copies the full frame area through a rectangle covering the whole image; the caller
        /// disposes the returned image.
        /// </summary>
        private static RawImage CloneImage(RawImage image)
        {
            var width = image.Descriptor.Size.Width;
            var height = image.Descriptor.Size.Height;

            using (var ripl = new RIPL())
            {
                return ripl.Conversions.Copy(image, new Rectangle(0, 0, width, height));
            }
        }

        /// <summary>
        /// Rewrites the given image in place into the 0..65535 range, then casts it into a new
        /// 16-bit unsigned image that the caller must dispose.
        /// </summary>
        private RawImage RecodeImage(RawImage image)
        {
            ThrowWhenNull(image, nameof(image));

            using (var ripl = new RIPL())
            {
                ripl.Basic.Add(image, 0.5, image);
                SquashFloatImage(ripl, image);

                // Runs after squashing, so bright frames are first scaled down and only then
                // limited by thresholds at 0 and 65535 before the cast.
                ripl.Basic.Threshold(image, 0, 0, ushort.MaxValue, ushort.MaxValue, image);

                var uintImage =
                    new RawImage(
                        new RawImage.DescriptorData(image.Descriptor.Width, image.Descriptor.Height, 16,
                            RawImage.Encoding.Unsigned), RawImage.Access.Write);
                ripl.Conversions.Cast(uintImage, image);
                return uintImage;
            }
        }

        /// <summary>
        /// Scales the image down only when its maximum is above 65535 and still above it after a
        /// 3x3 median. A single hot pixel is removed by the median, so it does not dim the whole
        /// frame.
        /// </summary>
        private static void SquashFloatImage(RIPL ripl, RawImage image)
        {
            ThrowWhenNull(image, nameof(image));

            var max = ripl.Statistics.Maximum(image);
            if (max <= ushort.MaxValue)
            {
                return;
            }

            using (var median = ripl.Filters.Median(image, new Size(3, 3)))
            {
                var medianMax = ripl.Statistics.Maximum(median);
                if (medianMax > ushort.MaxValue)
                {
                    // The factor is 65535 divided by the median maximum, so the smoothed peak
                    // lands at the top of the 16-bit range; single pixels above it are left to the
                    // later threshold.
                    ripl.Basic.Multiply(image, (ushort.MaxValue / medianMax), image);
                }
            }
        }

        /// <summary>
        /// Picks the element type from the source encoding and its bits divided by 8. For example,
        /// Unsigned with 16 bits gives 2 bytes and copies as ushort. Other combinations, such as 12
        /// bits (12 / 8 = 1 byte, but with Unsigned still accepted) or 8-byte integers, fall
        /// through to NotSupportedException.
        /// </summary>
        private static void CopyImageData(RawImage source, RawImage target)
        {
            var encoding = source.Descriptor.Encoding;
            var pixelbytes = source.Descriptor.Bits / 8;

            switch (encoding)
            {
                case RawImage.Encoding.Unsigned:
                    switch (pixelbytes)
                    {
                        case 1: CopyImageData<byte>(source, target); return;
                        case 2: CopyImageData<ushort>(source, target); return;
                        case 4: CopyImageData<uint>(source, target); return;
                    }
                    break;

                case RawImage.Encoding.Signed:
                    switch (pixelbytes)
                    {
                        case 1: CopyImageData<sbyte>(source, target); return;
                        case 2: CopyImageData<short>(source, target); return;
                        case 4: CopyImageData<int>(source, target); return;
                    }
                    break;

                case RawImage.Encoding.Float:
                    switch (pixelbytes)
                    {
                        case 4: CopyImageData<float>(source, target); return;
                        case 8: CopyImageData<double>(source, target); return;
                    }
                    break;
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Copies StrideY times Height bytes of the source through a managed buffer into the
        /// target, so the target must hold at least that many bytes. LiveImage gets the same size
        /// as the frame, and the same format as whatever is copied into it.
        /// </summary>
        private static void CopyImageData<T>(RawImage source, RawImage target)
        {
            var stride = source.Descriptor.StrideY;
            var height = source.Descriptor.Height;
            using (var sourceAccess = source.GetReadAccess<T>())
            using (var targetAccess = target.GetWriteAccess<T>())
            {
                var buffer = new byte[stride * height];
                Marshal.Copy(sourceAccess.Ptr(0), buffer, 0, buffer.Length);
                Marshal.Copy(buffer, 0, targetAccess.Ptr(0), buffer.Length);
                targetAccess.Invalidate();
            }
        }
    }
}
