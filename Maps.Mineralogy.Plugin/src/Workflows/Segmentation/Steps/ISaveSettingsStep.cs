/*
 * A wizard step that exposes the BSE, threshold mask, particle and grain images. It has a flag for
 * whether the grain image is shown, and saves settings under a file name.
 */
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Common;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps
{
    public interface ISaveSettingsStep : ISegmentationWizardStep
    {
        System.Windows.Media.Imaging.BitmapImage BseImage { get; }
        System.Windows.Media.Imaging.WriteableBitmap ThresholdMaskImage { get; }
        System.Windows.Media.Imaging.BitmapImage ParticlesImage { get; }
        System.Windows.Media.Imaging.BitmapImage GrainsImage { get; }
        bool ShowGrainImage { get; }
        void SaveSettings(string settingsFileName);
    }
}
