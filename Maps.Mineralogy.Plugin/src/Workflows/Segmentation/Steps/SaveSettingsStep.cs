/*
 * Wizard step that writes the current particle and grain settings to a named file and records that
 * name on the associated tile layer's processing parameters. It exposes the handler's images so
 * the UI can show the BSE image, the threshold mask, particles and, where ShowGrainImage allows,
 * grains. Any image change raises RefreshUI. The step is skipped in BSE-threshold-only mode.
 */
namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps
{
    using System;
    using System.Windows.Media.Imaging;

    using Common;
    using ImageProcessing.SampleSegmentation;
    using Maps.Mineralogy.Plugin.Common;
    using Services.Interfaces;

    public class SaveSettingsStep : SegmentationWizardStepBase, ISaveSettingsStep
    {
        private readonly ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;

        public override bool SkipStep => workflow.Mode == SegmentationWizardMode.BseThresholdOnly;

        public BitmapImage BseImage => workflow.ImageHandler.BseImage;

        public WriteableBitmap ThresholdMaskImage => workflow.ImageHandler.ThresholdMaskImage;

        public BitmapImage ParticlesImage => workflow.ImageHandler.ParticlesImage;

        public BitmapImage GrainsImage => workflow.ImageHandler.GrainsImage;

        public bool ShowGrainImage
        {
            get
            {
                var bseSearchParameters = mineralogyLayerDataService
                                          .GetOrCreateParameters(workflow.AssociatedTileLayer)
                                         ?.ProcessingParameters?.BSESearchParameters;

                // Grains are shown in Centroid mode, or when BSE search ranges are on and the
                // non-target scanning strategy is Centroid. A null anywhere in the parameter chain
                // counts as not Centroid. For example, Grid mode with ranges on and a Centroid
                // strategy still shows grains.
                return workflow.Mode == SegmentationWizardMode.Centroid ||
                       ((bseSearchParameters?.UseBSESearchRanges ?? false) && (bseSearchParameters
                                                                        ?.NonTargetParticleParameters
                                                                        ?.ScanningStrategy ==
                                                                    ScanningStrategy
                                                                       .Centroid));
            }
        }

        public event Action RefreshUI;

        public SaveSettingsStep(ISegmentationWizardWorkflow workflow,
            IMineralogyLayerDataService mineralogyLayerDataService,
            ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService) :
            base("Save Settings", workflow)
        {
            this.segmentationSettingsFileHandlerService = segmentationSettingsFileHandlerService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            workflow.ImageHandler.ImagesUpdated += () => { RefreshUI?.Invoke(); };
        }

        public void SaveSettings(string settingsFileName)
        {
            var settings = new SampleSegmentationSettings
            {
                ParticleSplitterSettings = workflow.ParticleSplitSettings,
                GrainSegmentationSettings = workflow.GrainSegmentationSettings,
            };

            // Only a successful save completes the step, stores the file name and advances the
            // wizard. When SaveSettings returns false, nothing changes and the user stays on this
            // step.
            if (segmentationSettingsFileHandlerService.SaveSettings(settingsFileName, settings))
            {
                IsCompleted = true;
                mineralogyLayerDataService.GetOrCreateParameters(workflow.AssociatedTileLayer)
                                          .ProcessingParameters.SegmentationSettingsName = settingsFileName;

                // MoveNext comes last, so the step is already complete and the name already stored
                // when the next step starts.
                workflow.MoveNext();
            }
        }

        public override void Initialize()
        {
            IsCompleted = false;
            base.Initialize();
        }
    }
}
