/*
 * Runs the particle segmentation step of the segmentation wizard. Its settings properties read and
 * write the workflow's ParticleSplitSettings.MlaSplitSettings directly. Strength passes a 0–1
 * fraction to the injected calculator, which sets several of those values at once. SplitParticles
 * finds particles in the 8-bit source image and gives the drawn bitmap to the image handler.
 * Completion follows the handler's ParticlesImage, and the step is skipped only in
 * BSE-threshold-only mode.
 */
namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Windows.Media.Imaging;

    using Common;
    using ImageProcessing.ParticleProcessing.Drawing;

    public class ParticleSplitStep : SegmentationWizardStepBase
    {
        private ISegmentationPropertyCalculator segmentationPropertyCalculator;


        public int EDeagg
        {
            get => workflow.ParticleSplitSettings.MlaSplitSettings.EDeaggAmount;
            set
            {
                if (workflow != null)
                {
                    workflow.ParticleSplitSettings.MlaSplitSettings.EDeaggAmount = value;
                }
            }
        }


        public int TDeagg
        {
            get =>workflow.ParticleSplitSettings.MlaSplitSettings.TDeaggPercent;
            set
            {
                if (workflow != null)
                {
                    workflow.ParticleSplitSettings.MlaSplitSettings.TDeaggPercent = value;
                }
            }
        }


        public int FDeagg
        {
            get => workflow.ParticleSplitSettings.MlaSplitSettings.FDeaggThresh;
            set
            {
                if (workflow != null)
                {
                    workflow.ParticleSplitSettings.MlaSplitSettings.FDeaggThresh = value;
                }
            }
        }


        public int EStepSize
        {
            get =>workflow.ParticleSplitSettings.MlaSplitSettings.EStepSize;
            set
            {
                if (workflow != null)
                {
                    workflow.ParticleSplitSettings.MlaSplitSettings.EStepSize = value;
                }
            }
        }


        public int TStepSize
        {
            get =>workflow.ParticleSplitSettings.MlaSplitSettings.TStepSize;
            set
            {
                if (workflow != null)
                {
                    workflow.ParticleSplitSettings.MlaSplitSettings.TStepSize = value;
                }
            }
        }


        public int FStepSize
        {
            get =>workflow.ParticleSplitSettings.MlaSplitSettings.FStepSize;
            set
            {
                if (workflow != null)
                {
                    workflow.ParticleSplitSettings.MlaSplitSettings.FStepSize = value;
                }
            }
        }


        /// <summary>
        /// Loop iterations are not among the six values ParticleSplitStrengthCalculator sets, so
        /// moving Strength leaves them as the user set them.
        /// </summary>
        public int Iterations
        {
            get => workflow.ParticleSplitSettings.MlaSplitSettings.LoopIterations;
            set
            {
                if (workflow != null)
                {
                    workflow.ParticleSplitSettings.MlaSplitSettings.LoopIterations = value;
                }
            }
        }

        private int strength;
        public int Strength
        {
            get => strength;
            // The value is divided by 100, so 50 becomes 0.5. ParticleSplitStrengthCalculator
            // throws when the result falls outside 0–1.
            set
            {
                strength = value;
                segmentationPropertyCalculator.UpdatePropertiesValues(value / 100.0);
            }
        }

        public BitmapImage BseImage => workflow.ImageHandler.BseImage;

        public BitmapImage ParticlesImage => workflow.ImageHandler.ParticlesImage;

        /// <summary>
        /// Unlike the grain step, BSE search parameters play no part here: every mode except
        /// BseThresholdOnly shows this step.
        /// </summary>
        public override bool SkipStep => workflow.Mode == SegmentationWizardMode.BseThresholdOnly;

        public ParticleSplitStep(ISegmentationWizardWorkflow workflow,
            ISegmentationPropertyCalculator segmentationPropertyCalculator) : base("Particle Segmentation", workflow)
        {
            if (workflow == null)
            {
                throw new ArgumentNullException($"Workflow cannot be null when initializing {nameof(ParticleSplitStep)}");
            }

            if (segmentationPropertyCalculator == null)
            {
                throw new ArgumentNullException($"SegmentationPropertyCalculator cannot be null when initializing {nameof(ParticleSplitStep)}");
            }

            // The calculator must be stored first, because setting Strength to 50 calls it at once
            // and writes the 0.5 values into the workflow's split settings.
            this.segmentationPropertyCalculator = segmentationPropertyCalculator;
            Strength = 50;
            // Any image change that leaves ParticlesImage null, such as a handler reset, marks the
            // step incomplete. This handler runs after the base class's UIUpdateRequested handler
            // because it was subscribed later.
            workflow.ImageHandler.ImagesUpdated += () => { IsCompleted = ParticlesImage != null; };
        }

        public void SplitParticles(CancellationToken cancellationToken)
        {
            try
            {
                // Busy blocks leaving the step through RequestLeaveStep until the finally block
                // clears it, whether the run succeeds or throws.
                StepIsBusy = true;

                var sourceImageFile = workflow.ImageHandler.SourceImageFile;
                var sampleSegmentor = workflow.SampleSegmentor;
                var particleSpitSettings = workflow.ParticleSplitSettings;

                if (sourceImageFile == null)
                {
                    throw new ArgumentNullException(
                        $"Workflow bse image file should not be null when splitting particles");
                }

                if (sampleSegmentor == null)
                {
                    throw new ArgumentNullException(
                        $"Workflow segmentor should not be null when splitting particles");
                }

                if (particleSpitSettings == null)
                {
                    throw new ArgumentNullException(
                        $"Workflow bse image file should not be null when splitting particles");
                }

                if (!File.Exists(sourceImageFile))
                {
                    throw new ArgumentException($"Workflow bse image file should exist when splitting particles");
                }

                // Only the particle settings are needed here. Particles are drawn onto a bitmap
                // sized to the BSE image, and the bitmap is disposed only after the handler has
                // taken it.
                using (var particleImage = ParticleDrawer.DrawAllParticlesBseToBitmap(
                           sampleSegmentor.FindParticlesForDrawing(sourceImageFile, particleSpitSettings,
                               cancellationToken),
                           workflow.ImageHandler.BseImageSize, false, true))
                {
                    workflow.ImageHandler.UpdateParticlesImage(particleImage);
                }

                IsCompleted = true;
            }
            finally
            {
                StepIsBusy = false;
            }
        }

        public override void Initialize()
        {
            // Completion is cleared before the base raises InitializationRequested.
            IsCompleted = false;
            base.Initialize();
        }
    }
}
