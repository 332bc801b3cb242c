/*
 * Maps one slider fraction between 0 and 1 onto three advanced grain segmentation settings of the
 * workflow given to the constructor. Each setting has its own ValueRange, fixed in the
 * constructor. UpdatePropertiesValues checks the fraction before it writes all three settings from
 * that same fraction.
 */
namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Common
{
    using System;

    using Maps.Mineralogy.Plugin.Common;

    /// <summary>
    /// calculate various grain splitting properties based on input value range which is set by user using the slider.
    /// </summary>
    public class GrainSplitStrengthCalculator : ISegmentationPropertyCalculator
    {
        private ISegmentationWizardWorkflow workflow;

        /// <summary>
        /// Lower endpoint of the fallback grid size range in microns; the upper endpoint is 10.
        /// </summary>
        private const double minimumPossibleGrainSizeUm = 0.1;

        private readonly ValueRange fallbackGridSizeUm;
        private readonly ValueRange kmeansAverageMicronsPerCluster;
        private readonly ValueRange minimumGrainAreaUm2ForPixelOutlierRejection;

        public GrainSplitStrengthCalculator(ISegmentationWizardWorkflow workflow)
        {
            this.workflow = workflow;
            fallbackGridSizeUm = new ValueRange(minimumPossibleGrainSizeUm, 10);
            kmeansAverageMicronsPerCluster = new ValueRange(1, 2000);
            minimumGrainAreaUm2ForPixelOutlierRejection = new ValueRange(0, 1000);
        }

        public void UpdatePropertiesValues(double rangePercent)
        {
            // Both ends are inclusive, so 0 and 1 pass. A value such as 1.01 or -0.01 throws
            // before any setting is touched, which leaves all three values as they were.
            if (rangePercent < 0 || rangePercent > 1)
            {
                throw new ArgumentException("range percent input should be between 0 to 1");
            }

            workflow.GrainSegmentationSettings
                    .AdvancedSettings.FallBackGridModePixelSizeInMicrons =
                fallbackGridSizeUm.GetExactValue(rangePercent);
            workflow.GrainSegmentationSettings
                    .AdvancedSettings.KmeansAverageMicronsPerCluster =
                kmeansAverageMicronsPerCluster.GetExactValue(rangePercent);
            workflow.GrainSegmentationSettings
                    .AdvancedSettings.MinimumGrainAreaUm2ForPixelOutlierRejection =
                minimumGrainAreaUm2ForPixelOutlierRejection.GetExactValue(rangePercent);
        }
    }
}
