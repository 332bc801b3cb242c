/*
 * Holds the images shown by the segmentation wizard, all built from one working copy of a snapshot
 * image. UpdateFromSnapShotFile converts the snapshot to an 8-bit temporary TIFF, loads it as the
 * BSE image and builds a transparent BGRA mask of the same size. AdjustThresholdImage then
 * repaints that mask from the 8-bit pixels, and the split steps push their results in through
 * UpdateParticlesImage and UpdateGrainsImage. Bitmaps are created and changed inside
 * dispatcherService.Invoke, and ImagesUpdated tells listeners of each change.
 */
namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Common
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    using OpenCvSharp;

    using Plugins.Interfaces.Services;

    public class SegmentationWizardImageHandler : ISegmentationWizardImageHandler
    {
        private IDispatcherService dispatcherService;

        public string SourceImageFile { get; private set; }

        public System.Drawing.Size BseImageSize { get; private set; }

        public WriteableBitmap ThresholdMaskImage { get; private set; }

        public BitmapImage BseImage { get; private set; }

        public BitmapImage ParticlesImage { get; private set; }

        public BitmapImage GrainsImage { get; private set; }

        public event Action ImagesUpdated;

        private bool imagesSet = false;

        /// <summary>
        /// Writable copy of the 8-bit BSE image; AdjustThresholdImage reads its back buffer one
        /// byte per pixel.
        /// </summary>
        private WriteableBitmap writableBseImage;

        public SegmentationWizardImageHandler(IDispatcherService dispatcherService)
        {
            this.dispatcherService = dispatcherService;
        }

        public void Reset()
        {
            ClearImages();
            NotifyImagesChanged();
        }

        public void UpdateFromSnapShotFile(string snapshotImageFile)
        {
            // Clearing first deletes the previous temporary file and raises ImagesUpdated with
            // every image null, so listeners see an empty state before the new images arrive.
            ClearImages();
            // SourceImageFile points at the converted copy, not at the caller's file, which is why
            // ClearImages may delete it.
            SourceImageFile = DownscaleImageFileTo8Bit(snapshotImageFile);
            CreateImagesFromImageFile();
            imagesSet = true;
            NotifyImagesChanged();
        }

        public unsafe void AdjustThresholdImage(byte newLowerThresholdPixelValue)
        {
            if (!imagesSet)
            {
                return;
            }

            dispatcherService.Invoke(new Action(() =>
            {
                if (ThresholdMaskImage != null)
                {
                    var thresholdMaskBackBufferPointer = (byte*)ThresholdMaskImage.BackBuffer.ToPointer();
                    var bseImageBackBuffer = (byte*)writableBseImage.BackBuffer.ToPointer();

                    var width = ThresholdMaskImage.PixelWidth;
                    var height = ThresholdMaskImage.PixelHeight;
                    var thresholdMaskStride = ThresholdMaskImage.BackBufferStride;
                    var bseImageStride = writableBseImage.BackBufferStride;
                    // Bytes per mask pixel, rounded up: Bgra32 gives (32 + 7) / 8 = 4.
                    var ptrOffset = (ThresholdMaskImage.Format.BitsPerPixel + 7) / 8;

                    ThresholdMaskImage.Lock();
                    writableBseImage.Lock();

                    for (var y = 0; y < height; y++)
                    {
                        var thresholdImagePix = thresholdMaskBackBufferPointer + thresholdMaskStride * y;
                        var bseImagePix = bseImageBackBuffer + bseImageStride * y;
                        for (var x = 0; x < width; x++)
                        {
                            // Pixels darker than the threshold are painted opaque dark red. For
                            // example, with a threshold of 100, a BSE value of 99 is marked and a
                            // value of 100 is left transparent.
                            if (*bseImagePix < newLowerThresholdPixelValue)
                            {
                                //bgra Ints. B G R A
                                *thresholdImagePix = 0; //B
                                thresholdImagePix[1] = 0; //G
                                thresholdImagePix[2] = 127; //R
                                thresholdImagePix[3] = 255; //A
                            }
                            else
                            {
                                // Only alpha is cleared, so the colour bytes keep their old values
                                // but the pixel is invisible.
                                thresholdImagePix[3] = 0; //A
                            }

                            thresholdImagePix += ptrOffset;
                            // The BSE buffer holds one byte per pixel, so the 4-byte mask step
                            // divided by 4 moves it exactly one pixel.
                            bseImagePix += ptrOffset / 4;
                        }
                    }

                    ThresholdMaskImage.AddDirtyRect(
                        new System.Windows.Int32Rect(0, 0, ThresholdMaskImage.PixelWidth, ThresholdMaskImage.PixelHeight));
                    writableBseImage.Unlock();
                    ThresholdMaskImage.Unlock();
                }
            }));
        }

        public void UpdateParticlesImage(Bitmap newParticleBitmap)
        {
            dispatcherService.Invoke(new Action(() =>
            {
                ParticlesImage = Maps.Mineralogy.Plugin.Common.BitmapToImageSourceConverter.ConvertBitmapToImageSource(newParticleBitmap);
            }));

            NotifyImagesChanged();
        }

        public void UpdateGrainsImage(Bitmap newGrainsBitmap)
        {
            dispatcherService.Invoke(new Action(() =>
            {
                GrainsImage = Maps.Mineralogy.Plugin.Common.BitmapToImageSourceConverter.ConvertBitmapToImageSource(newGrainsBitmap);
            }));
            NotifyImagesChanged();
        }


        private void CreateImagesFromImageFile()
        {
            dispatcherService.Invoke(new Action(() =>
            {
                BseImage = new BitmapImage();
                BseImage.BeginInit();
                // OnLoad reads all pixels during EndInit, so the file is not kept open and
                // ClearImages can delete it later.
                BseImage.CacheOption = BitmapCacheOption.OnLoad;
                BseImage.UriSource = new Uri(SourceImageFile, UriKind.Absolute);
                BseImage.EndInit();

                BseImageSize = new System.Drawing.Size(BseImage.PixelWidth, BseImage.PixelHeight);

                writableBseImage = new WriteableBitmap(BseImage);

                var format = PixelFormats.Bgra32;
                var width = BseImage.PixelWidth;
                var height = BseImage.PixelHeight;
                // Bytes per row: a 1000-pixel-wide image gives (1000 * 32 + 7) / 8 = 4000. The
                // zero-filled buffer starts every mask pixel fully transparent.
                var rawStride = (width * format.BitsPerPixel + 7) / 8;
                var rawImage = new byte[rawStride * height];
                var bitmapSource = BitmapSource.Create(width, height, 96, 96, format, null, rawImage, rawStride);
                ThresholdMaskImage = new WriteableBitmap(bitmapSource);
            }));
        }

        private void ClearImages()
        {
            // File.Exists returns false for a null path, so a clear before any snapshot skips the
            // delete.
            if (File.Exists(SourceImageFile))
            {
                try
                {
                    File.Delete(SourceImageFile);
                }
                catch (Exception)
                {
                    // failing to clean up the temporary image file is not fatal
                }
            }

            // Dropping writableBseImage and setting imagesSet to false together stop
            // AdjustThresholdImage from touching a cleared image.
            SourceImageFile = null;
            writableBseImage = null;
            ThresholdMaskImage = null;
            BseImage = null;
            ParticlesImage = null;
            GrainsImage = null;
            imagesSet = false;
            NotifyImagesChanged();
        }

        private string DownscaleImageFileTo8Bit(string imageFile)
        {
            // The GUID suffix gives each conversion its own file beside the source, so repeated
            // loads of the same snapshot don't collide.
            var tempFile = Path.Combine(Path.GetDirectoryName(imageFile),
                $"{Path.GetFileNameWithoutExtension(imageFile)}_8bit-{Guid.NewGuid().ToString()}.tif");

            using (var mat = Cv2.ImRead(imageFile, ImreadModes.AnyDepth))
            {
                // Scales by 1/256 into a single 8-bit channel. For 16-bit input, 40000 becomes
                // 156.25 and is stored as 156, and 65535 becomes 255.
                mat.ConvertTo(mat, MatType.CV_8UC1, 1 / 256.0, 0);
                mat.SaveImage(tempFile);
            }

            return tempFile;
        }

        private void NotifyImagesChanged()
        {
            ImagesUpdated?.Invoke();
        }
    }
}
