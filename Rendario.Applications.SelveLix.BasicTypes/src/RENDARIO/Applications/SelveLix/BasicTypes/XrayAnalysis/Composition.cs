using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    /// <summary>
    /// Reprents the raw result composition of the quantification returned from the ZAF algorithms.
    /// </summary>
    public class Composition
    {
        public SortedList<int, ElementalData> MineralComposition { get; set; }
        public double Confidence { get; set; }

        public Composition()
        {
            MineralComposition = new SortedList<int, ElementalData>(10);
        }

        /// <summary>
        /// Rescales concentrations and weight percentages to fractions summing to 1, not 100. For
        /// example, weights 30 and 10 become 0.75 and 0.25. A non-positive total leaves its values
        /// unchanged.
        /// </summary>
        public void NormaliseResultsTo100()
        {
            if (MineralComposition == null)
            {
                return;
            }

            // Loop through each entry and find the weight percentage total
            double total = 0, sum = 0;

            foreach (int i in MineralComposition.Keys)
            {
                // Throws NullReferenceException if any entry or its PeakRatio is null.
                sum += MineralComposition[i].ElementWeightPercentage;
                total += MineralComposition[i].PeakRatio.Concentration;
            }

            // Now loop through each entry and normalise
            foreach (int i in MineralComposition.Keys)
            {
                if (total > 0)
                {
                    MineralComposition[i].PeakRatio.Concentration =
                        MineralComposition[i].PeakRatio.Concentration/total;
                }

                if (sum > 0)
                {
                    MineralComposition[i].ElementWeightPercentage =
                        MineralComposition[i].ElementWeightPercentage/sum;
                }
            }
        }
    }
}
