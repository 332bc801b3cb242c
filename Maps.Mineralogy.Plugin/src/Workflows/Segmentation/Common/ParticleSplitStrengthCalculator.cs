/*
 * Turns one slider fraction between 0 and 1 into six values of the workflow's MLA particle split
 * settings. Six ValueRange fields are built once in the constructor, and each one supplies one
 * setting from the same fraction. The fraction is checked before any of the six is written.
 */
namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Common
{
    using System;

    using Maps.Mineralogy.Plugin.Common;

    public class ParticleSplitStrengthCalculator : ISegmentationPropertyCalculator
    {
        private ISegmentationWizardWorkflow segmentationWizard;

        private ValueRange eDeagg;
        private ValueRange tDeagg;
        private ValueRange fDeagg;
        private ValueRange eStepSize;
        private ValueRange tStepSize;
        private ValueRange fStepSize;

        public ParticleSplitStrengthCalculator(ISegmentationWizardWorkflow workflow)
        {
            segmentationWizard = workflow;
            eDeagg = new ValueRange(0, 10);
            tDeagg = new ValueRange(0, 12);
            // Unlike the E and T ranges, the F ranges list the larger endpoint first: 40 then 3
            // here, and 6 then 0 for fStepSize.
            fDeagg = new ValueRange(40, 3);
            eStepSize = new ValueRange(0, 2);
            tStepSize = new ValueRange(0, 2);
            fStepSize = new ValueRange(6, 0);
        }

        public void UpdatePropertiesValues(double rangePercent)
        {
            // Inclusive bounds. Input outside them throws before the first assignment, so all six
            // settings stay unchanged.
            if (rangePercent < 0 || rangePercent > 1)
            {
                throw new ArgumentException("range percent input should be between 0 to 1");
            }

            segmentationWizard.ParticleSplitSettings.MlaSplitSettings.EDeaggAmount = eDeagg.GetValue(rangePercent);
            segmentationWizard.ParticleSplitSettings.MlaSplitSettings.TDeaggPercent = tDeagg.GetValue(rangePercent);
            segmentationWizard.ParticleSplitSettings.MlaSplitSettings.FDeaggThresh = fDeagg.GetValue(rangePercent);
            segmentationWizard.ParticleSplitSettings.MlaSplitSettings.EStepSize = eStepSize.GetValue(rangePercent);
            segmentationWizard.ParticleSplitSettings.MlaSplitSettings.TStepSize = tStepSize.GetValue(rangePercent);
            segmentationWizard.ParticleSplitSettings.MlaSplitSettings.FStepSize = fStepSize.GetValue(rangePercent);
        }
    }
}
