/*
 * Derives one iteration's split values from the base settings. Iteration 1 uses the base values
 * unchanged. Each later iteration lowers the E and T values by their step size and raises the F
 * threshold by its step size, and all three are clamped at zero.
 */
using System;
using ImageProcessing.ParticleProcessing.MLA.Interfaces;

namespace ImageProcessing.ParticleProcessing.MLA
{
    public class IterationSplitSettingsFactory : IIterationSplitSettingsFactory
    {
        public IIterationSplitSettings Create(int interation, IMlaSplitterSettings splitterSettings)
        {
            return new IterationSplitSettings
            {
                EDeaggAmount = CalculateEDeaggAmmount(interation, splitterSettings.EDeaggAmount, splitterSettings.EStepSize),
                TDeaggPercent = CalculateTDeaggPercent(interation, splitterSettings.TDeaggPercent, splitterSettings.TStepSize),
                FDeaggThresh = CalculateFDeaggThresh(interation, splitterSettings.FDeaggThresh, splitterSettings.FStepSize)
            };
        }

        private int CalculateEDeaggAmmount(int i, int eDeaggAmount, int eStepSize)
        {
            // With base 10 and step 3, iteration 4 gives 10 - 9 = 1, and iteration 5 gives -2,
            // which is clamped to 0.
            eDeaggAmount -= (i - 1) * eStepSize;
            eDeaggAmount = Math.Max(0, eDeaggAmount);
            return eDeaggAmount;
        }

        private int CalculateTDeaggPercent(int i, int tDeaggPercent, int tStepSize)
        {
            // A negative base percent comes back as -1 for every iteration and is never stepped.
            if (tDeaggPercent < 0)
            {
                return -1;
            }

            tDeaggPercent -= (i - 1) * tStepSize;
            tDeaggPercent = Math.Max(0, tDeaggPercent);
            return tDeaggPercent;
        }

        private int CalculateFDeaggThresh(int i, int fDeaggThresh, int fStepSize)
        {
            fDeaggThresh += (i - 1) * fStepSize;
            fDeaggThresh = Math.Max(0, fDeaggThresh);
            return fDeaggThresh;
        }
    }
}
