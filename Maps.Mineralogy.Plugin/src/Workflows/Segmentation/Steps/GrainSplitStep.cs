/*
 * Runs the grain segmentation step of the segmentation wizard. The settings properties read and
 * write the workflow's GrainSegmentationSettings.AdvancedSettings directly, and Strength passes a
 * 0–1 fraction to the injected calculator, which sets several of those values at once. SplitGrains
 * checks its inputs, finds grains in the 8-bit source image, draws them and hands the bitmap to
 * the image handler. SkipStep uses the mode together with the tile layer's BSE search parameters
 * to decide whether grain segmentation applies. Completion follows the image handler: after each
 * image change the step counts as completed only if a grains image exists.
 */
namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Windows.Media.Imaging;

    using Common;
    using ImageProcessing.ParticleProcessing.Drawing;
    using ImageProcessing.SampleSegmentation;
    using Rendario.Applications.SelveLix.Report.Types;
    using Maps.Mineralogy.Plugin.Common;
    using Services.Interfaces;

    public class GrainSplitStep : SegmentationWizardStepBase
    {
        private ISegmentationPropertyCalculator segmentationPropertyCalculator;

        private readonly IMineralogyLayerDataService mineralogyLayerDataService;

        public double ImageIntensityScalePerAtomicNumberPerMicron
        {
            get => workflow.GrainSegmentationSettings.AdvancedSettings.ImageIntensityScalePerAtomicNumberPerMicron;
            // Writes are dropped while workflow is null; the other setters below follow the same
            // pattern.
            set
            {
                if (workflow != null)
                {
                    workflow.GrainSegmentationSettings.AdvancedSettings.ImageIntensityScalePerAtomicNumberPerMicron =
                        value;
                }
            }
        }


        public bool ApplyMedianBlurToImageBeforeSegmentation
        {
            get => workflow.GrainSegmentationSettings.AdvancedSettings
                   .ApplyMedianBlurToImageBeforeSegmentation;
            set
            {
                if (workflow != null)
                {
                    workflow.GrainSegmentationSettings.AdvancedSettings
                            .ApplyMedianBlurToImageBeforeSegmentation = value;
                }
            }
        }



        public bool NonLocalMeansParametersEnabled
        {
            get => workflow.GrainSegmentationSettings.AdvancedSettings.NonLocalMeansParameters.Enabled;
            set
            {
                if (workflow != null)
                {
                    workflow.GrainSegmentationSettings.AdvancedSettings.NonLocalMeansParameters.Enabled = value;
                }
            }
        }


        public double KmeansAverageMicronsPerCluster
        {
            get => workflow.GrainSegmentationSettings.AdvancedSettings.KmeansAverageMicronsPerCluster;
            set
            {
                if (workflow != null)
                {
                    workflow.GrainSegmentationSettings.AdvancedSettings.KmeansAverageMicronsPerCluster = value;
                }
            }
        }


        public double MinimumGrainAreaUm2ForPixelOutlierRejection
        {
            get => workflow.GrainSegmentationSettings.AdvancedSettings
                   .MinimumGrainAreaUm2ForPixelOutlierRejection;
            set
            {
                if (workflow != null)
                {
                    workflow.GrainSegmentationSettings.AdvancedSettings
                            .MinimumGrainAreaUm2ForPixelOutlierRejection = value;
                }
            }
        }


        public double StandardDeviationsToReject
        {
            get => workflow.GrainSegmentationSettings.AdvancedSettings.StandardDeviationsToReject;
            set
            {
                if (workflow != null)
                {
                    workflow.GrainSegmentationSettings.AdvancedSettings.StandardDeviationsToReject = value;
                }
            }
        }


        public double FallbackGridSizeUm
        {
            // The getter reads the typed FallBackGridModePixelSize and returns its micron value.
            // The setter goes through FallBackGridModePixelSizeInMicrons, the same property
            // GrainSplitStrengthCalculator writes.
            get => ((StronglyTypedDouble<LengthMicrons>)workflow.GrainSegmentationSettings.AdvancedSettings
                                                        .FallBackGridModePixelSize).Value;
            set
            {
                if (workflow != null)
                {
                    workflow.GrainSegmentationSettings.AdvancedSettings.FallBackGridModePixelSizeInMicrons = value;
                }
            }
        }

        public int KmeansIterationAttempts
        {
            get => workflow.GrainSegmentationSettings.AdvancedSettings.KmeansIterationAttempts;
            set
            {
                if (workflow != null)
                {
                    workflow.GrainSegmentationSettings.AdvancedSettings.KmeansIterationAttempts = value;
                }
            }
        }

        public bool UsePixelCoordinates
        {
            get => workflow.GrainSegmentationSettings.AdvancedSettings.UsePixelCoordinates;
            set
            {
                if (workflow != null)
                {
                    workflow.GrainSegmentationSettings.AdvancedSettings.UsePixelCoordinates = value;
                }
            }
        }

        public BitmapImage BseImage => workflow.ImageHandler.BseImage;

        public BitmapImage GrainsImage => workflow.ImageHandler.GrainsImage;

        public override bool SkipStep
        {
            get
            {
                // Fetched on every read. A null anywhere in this chain leaves bseSearchParameters
                // null, and the lines below then treat it as no search ranges and no grid
                // strategy.
                var bseSearchParameters = mineralogyLayerDataService
                                          .GetOrCreateParameters(workflow.AssociatedTileLayer)
                                         ?.ProcessingParameters?.BSESearchParameters;
                var isModeBseOnly = workflow.Mode == SegmentationWizardMode.BseThresholdOnly;
                var isModeGrid = workflow.Mode == SegmentationWizardMode.Grid;
                var bseSearchUseBseSearchRanges = bseSearchParameters?.UseBSESearchRanges ?? false;
                // If the strategy is null, comparing it with ScanningStrategy.Grid gives false
                // rather than throwing.
                var bseSearchScanningStrategyIsGrid = bseSearchParameters?.NonTargetParticleParameters
                                                                         ?.ScanningStrategy
                                                ==  ScanningStrategy.Grid;

                // BSE-threshold-only mode always skips. Grid mode skips unless BSE search ranges
                // are on with a non-grid scanning strategy. Any other mode shows the step. For
                // example, Grid mode with ranges on and a Centroid strategy returns false, so
                // grain segmentation runs.
                if (isModeBseOnly)
                {
                    return true;
                }
                else if (isModeGrid && !bseSearchUseBseSearchRanges)
                {
                    return true;
                }

                return isModeGrid && bseSearchUseBseSearchRanges && bseSearchScanningStrategyIsGrid;
            }
        }

        private int strength;

        public int Strength
        {
            get => strength;
            // The slider's 0–100 is divided by 100 before it reaches the calculator, so 50 becomes
            // 0.5. GrainSplitStrengthCalculator throws for any result outside 0–1.
            set
            {
                strength = value;
                segmentationPropertyCalculator.UpdatePropertiesValues(value / 100.0);
            }
        }

        public GrainSplitStep(ISegmentationWizardWorkflow workflow,
            ISegmentationPropertyCalculator segmentationPropertyCalculator,
            IMineralogyLayerDataService mineralogyLayerDataService) : base("Grain Segmentation", workflow)
        {
            if (workflow == null)
            {
                throw new ArgumentNullException(nameof(workflow), $"{nameof(workflow)} cannot be null when initializing {nameof(GrainSplitStep)}");
            }

            if (segmentationPropertyCalculator == null)
            {
                throw new ArgumentNullException(nameof(segmentationPropertyCalculator), $"{nameof(segmentationPropertyCalculator)} cannot be null when initializing {nameof(GrainSplitStep)}");
            }

            if (mineralogyLayerDataService == null)
            {
                throw new ArgumentNullException(nameof(mineralogyLayerDataService), $"{nameof(mineralogyLayerDataService)} cannot be null when initializing {nameof(GrainSplitStep)}");
            }

            // The calculator must be stored before Strength is set, because the Strength setter
            // calls it. Setting Strength to 50 here already writes the 0.5 values into the
            // workflow's grain settings during construction.
            this.segmentationPropertyCalculator = segmentationPropertyCalculator;
            Strength = 50;
            this.mineralogyLayerDataService = mineralogyLayerDataService;

            // Any image change that leaves GrainsImage null, such as a handler reset, marks the
            // step incomplete again.
            workflow.ImageHandler.ImagesUpdated += () => { IsCompleted = GrainsImage != null; };
        }

        public void SplitGrains(CancellationToken cancellationToken)
        {
            try
            {
                // While busy, RequestLeaveStep in the base class refuses to leave the step. The
                // finally block clears the flag even when a check or the segmentation below
                // throws.
                StepIsBusy = true;

                var sourceImageFile = workflow.ImageHandler.SourceImageFile;
                var sampleSegmentor = workflow.SampleSegmentor;
                var particleSpitSettings = workflow.ParticleSplitSettings;
                var grainSpitSettings = workflow.GrainSegmentationSettings;

                // All inputs are checked before segmentation starts, so a missing file, segmentor
                // or settings object fails before any grains are searched.
                if (sourceImageFile == null)
                {
                    throw new ArgumentNullException(
                        $"Workflow bse image file should not be null when splitting grains");
                }

                if (sampleSegmentor == null)
                {
                    throw new ArgumentNullException(
                        $"Workflow segmentor should not be null when splitting grains");
                }

                if (particleSpitSettings == null)
                {
                    throw new ArgumentNullException(
                        $"Workflow particle split settings should not be null when splitting grains");
                }

                if (grainSpitSettings == null)
                {
                    throw new ArgumentNullException(
                        $"Workflow grain split settings should not be null when splitting grains");
                }

                if (!File.Exists(sourceImageFile))
                {
                    throw new ArgumentException($"Workflow bse image file should exist when splitting grains");
                }

                // Grains are found from the 8-bit source file using both the particle and grain
                // settings, with a foundGrains callback that does nothing. They are then drawn
                // onto a bitmap the size of the BSE image.
                using (var grainImage = GrainDrawer.DrawGrains(
                           sampleSegmentor.FindGrainsForDrawing(sourceImageFile, particleSpitSettings,
                               grainSpitSettings, cancellationToken, foundGrains => { }),
                           workflow.ImageHandler.BseImageSize, false))
                {
                    // The handler has to finish converting the bitmap before the using block
                    // disposes it.
                    workflow.ImageHandler.UpdateGrainsImage(grainImage);
                }

                // The ImagesUpdated handler also sets completion from GrainsImage. This assignment
                // raises CompletedChanged once more.
                IsCompleted = true;
            }
            finally
            {
                StepIsBusy = false;
            }
        }

        public override void Initialize()
        {
            // Completion is cleared before the base raises InitializationRequested, so listeners
            // see an unfinished step while they re-initialize.
            IsCompleted = false;
            base.Initialize();
        }
    }
}
