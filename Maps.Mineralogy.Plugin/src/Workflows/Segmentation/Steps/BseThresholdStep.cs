/*
 * Runs the wizard step where a BSE snapshot is taken from the microscope and a background
 * threshold is chosen that drives a mask image. AcquireTileImage may first ask the user to apply
 * the tile set's imaging conditions, and it runs that work on a background task. It then grabs a
 * snapshot and loads it into the workflow's image handler. It recomputes the threshold mask and
 * writes a pixel size into both the particle split and grain segmentation settings. BseThreshold
 * writes the same value into both settings objects, so the two segmentation stages share one
 * threshold. Every outcome of an acquisition request is reported through
 * AcquisitionRequestFinished.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Maps.Common.Extensions;
using Maps.Mineralogy.Plugin.Simulation;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents;
using Maps.Plugins.Interfaces.Services.DialogService;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps
{
    public class BseThresholdStep : SegmentationWizardStepBase
    {
        private readonly IMicroscopeManager microscopeManager;
        private readonly IDialogService dialogService;
        private readonly BSEImageSimulator bseImageSimulator;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;

        /// <summary>
        /// Set by Initialize and cleared only after the tile set settings were applied without
        /// error, so a refusal or a failure makes the next acquisition ask again.
        /// </summary>
        private bool promptForTileSetSettingsRequired;

        public override bool SkipStep => false;

        public bool MicroscopeAvailable => microscopeManager != null;

        /// <summary>
        /// The getter reads only ParticleSplitSettings, which the setter keeps equal to
        /// GrainSegmentationSettings. A value outside 0–255 is stored in both settings before
        /// UpdateThresholdImage throws InvalidDataException.
        /// </summary>
        public short BseThreshold
        {
            get => workflow.ParticleSplitSettings.BackgroundThreshold;
            set
            {
                this.workflow.ParticleSplitSettings.BackgroundThreshold = value;
                this.workflow.GrainSegmentationSettings.BackgroundThreshold = value;
                UpdateThresholdImage();
            }
        }

        public double BseThresholdAsRawValue => this.workflow.ParticleSplitSettings.BackgroundThresholdAsRawValue;

        public event Action<bool> AcquisitionRequestFinished;

        public BitmapImage BseImage => workflow.ImageHandler.BseImage;
        public WriteableBitmap ThresholdMaskImage => workflow.ImageHandler.ThresholdMaskImage;

        public BseThresholdStep(ISegmentationWizardWorkflow workflow, IMicroscopeManager microscopeManager, IDialogService dialogService, BSEImageSimulator bseImageSimulator, IMineralogyPluginSettingsService mineralogyPluginSettingsService) : base("Background BSE", workflow)
        {
            this.microscopeManager = microscopeManager;
            this.dialogService = dialogService;
            this.bseImageSimulator = bseImageSimulator;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
        }

        public override void Initialize()
        {
            this.IsCompleted = false;
            promptForTileSetSettingsRequired = true;

            base.Initialize();
        }

        /// <summary>
        /// StepIsBusy is reset in finally even if MoveTo throws, and the exception still reaches
        /// the caller.
        /// </summary>
        public void DriveToTileSet()
        {
            try
            {
                this.StepIsBusy = true;
                microscopeManager.MoveTo(this, this.workflow.AssociatedTileLayer.Origin.ToBaseType());
            }
            finally
            {
                this.StepIsBusy = false;
            }
        }
        /// <summary>
        /// Because this is async void, callers cannot await it. They learn the result only through
        /// AcquisitionRequestFinished, which is raised on every path, including the early returns.
        /// </summary>
        public async void AcquireTileImage()
        {
            if (promptForTileSetSettingsRequired)
            {
                if (!PromptForApplyingTileSetSettings())
                {
                    AcquisitionRequestFinished?.Invoke(false);
                    return;
                }
                try
                {
                    // Exceptions from the background task surface here when it is awaited, and
                    // they end the request with false.
                    await ApplyTileSetSettingsToMicroscope();
                }
                catch (Exception)
                {
                    AcquisitionRequestFinished?.Invoke(false);
                    return;
                }
                promptForTileSetSettingsRequired = false;
            }

            var succeeded = false;
            try
            {
                this.StepIsBusy = true;                    

                // The snapshot is a file path, used both by Image.FromFile and by the image
                // handler.
                var snapshot = microscopeManager.GrabSnapshot();
                if (this.mineralogyPluginSettingsService.Settings.UseSimulatedResults)
                {
                    Size size;
                    // The image is opened only to read its size and is disposed at once, so the
                    // file is closed before its path is passed on.
                    using (var image = Image.FromFile(snapshot))
                    {
                        size = image.Size;
                    }
                    this.bseImageSimulator.SaveSimulatorImage(size, snapshot);
                }

                workflow.ImageHandler.UpdateFromSnapShotFile(snapshot);
                // Rebuilds the mask from the new image using the current threshold.
                UpdateThresholdImage();

                var hfw = microscopeManager.Hfw.Meters;
                // Width over the horizontal field width gives pixels per metre, and dividing by
                // 1e6 gives pixels per micron. For example, 1024 px over 0.001 m gives 1,024,000
                // px/m, which is 1.024 px/µm.
                var bsePixelSizeInMicrons = (workflow.ImageHandler.BseImageSize.Width / hfw) / 1e6;
                // The reciprocal is microns per pixel: 1 / 1.024 ≈ 0.977 µm for the example above,
                // and that value is stored in both settings.
                var imagePixelSizeInMeters = 1 / bsePixelSizeInMicrons;
                workflow.ParticleSplitSettings.BsePixelSizeInMicrons = imagePixelSizeInMeters;
                workflow.GrainSegmentationSettings.BsePixelSizeInMicrons = imagePixelSizeInMeters;

                // Marked complete only after the image, mask and pixel size were all updated.
                IsCompleted = true;
                succeeded = true;
            }
            catch (Exception)
            {
                // The outcome is reported through AcquisitionRequestFinished below.
            }
            finally
            {
                // Reports the outcome even when the acquisition threw, so listeners can always leave the
                // busy state.
                AcquisitionRequestFinished?.Invoke(succeeded);
                this.StepIsBusy = false;
            }
        }

        /// <summary>
        /// Returns true only when the user answers YES; closing the dialog any other way counts as
        /// refusal.
        /// </summary>
        private bool PromptForApplyingTileSetSettings()
        {
            var message = "We must apply the tile set's imaging conditions to the microscope to ensure a correct BSE threshold value. This is required to continue."+
                " Are you okay updating the state of the microscope?";
            return dialogService.ShowMessage("Update System State",
                                             message,
                                             MessageDialog.ButtonPreset.YesNo,
                                             MessageDialog.DialogIcon.WARNING) == MessageDialog.Result.YES;
        }
        /// <summary>
        /// Runs on a thread-pool task so the caller can await it. The waiting dialog is disposed
        /// when ApplyTileSetDefinition returns or throws.
        /// </summary>
        private Task ApplyTileSetSettingsToMicroscope()
        {
            return Task.Factory.StartNew(() =>
            {
                using (dialogService.ShowWaitingDialog("Applying tile set settings to Microscope. Please wait...", "Updating Microscope State"))
                {
                    microscopeManager.ApplyTileSetDefinition(this, workflow.AssociatedTileLayer);
                }
            });
        }

        private void UpdateThresholdImage()
        {
            // The check is needed because a short can be negative or above 255, and the byte cast
            // below would wrap it silently, for example 300 becomes 44.
            if (BseThreshold < byte.MinValue || BseThreshold > byte.MaxValue)
            {
                throw new InvalidDataException($"Bse threshold value must be set within the range of {byte.MinValue}-{byte.MaxValue}");
            }

            workflow.ImageHandler.AdjustThresholdImage((byte)BseThreshold);
        }
    }
}
