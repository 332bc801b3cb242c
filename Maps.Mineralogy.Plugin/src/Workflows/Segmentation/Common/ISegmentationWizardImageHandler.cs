/*
 * Holds the segmentation wizard's images: the BSE source, a writable threshold mask, and the
 * particle and grain images. A snapshot file refreshes them, and the mask is adjusted from a byte
 * threshold in the range 0 to 255. New GDI+ bitmaps replace the particle and grain images, and
 * ImagesUpdated signals changes.
 */
using System;
using System.Drawing;
using System.Windows.Media.Imaging;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Common
{
    public interface ISegmentationWizardImageHandler
    {
        event Action ImagesUpdated;
        string SourceImageFile { get; }
        Size BseImageSize { get; }
        WriteableBitmap ThresholdMaskImage { get; }
        BitmapImage BseImage { get; }
        BitmapImage ParticlesImage { get; }
        BitmapImage GrainsImage { get; }
        void UpdateFromSnapShotFile(string snapshotImageFile);
        void AdjustThresholdImage(byte newLowerThresholdPixelValue);
        void UpdateParticlesImage(Bitmap newParticleBitmap);
        void UpdateGrainsImage(Bitmap newGrainsBitmap);
    }
}
