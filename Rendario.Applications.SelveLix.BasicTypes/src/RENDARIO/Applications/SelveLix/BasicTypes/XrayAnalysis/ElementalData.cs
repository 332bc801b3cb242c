/*
 * Holds one element's quantification result: its ZAF factors, its peak-ratio composition and a
 * weight percentage. The weight percentage is settable so that Composition.NormaliseResultsTo100
 * can rescale it.
 */
using System;

namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public class ElementalData 
    {
        public PeakComposition PeakRatio { get; private set; }

        public ZafFactor ZafFactors { get; private set; }

        public double ElementWeightPercentage { get; set; }

        public ElementalData(ZafFactor zafFactors, PeakComposition peakRatio, double elementWeightPercentage)
        {
            ZafFactors = zafFactors;
            PeakRatio = peakRatio;
            ElementWeightPercentage = elementWeightPercentage;
        }

        public override string ToString()
        {
            // Missing parts are replaced by placeholders, giving text such as "12.5%, <no peak
            // ratio data>; <no zaf data>".
            var zafFactor = ZafFactors != null ? ZafFactors.ToString() : "<no zaf data>";
            var element = PeakRatio != null ? PeakRatio.ToString() : "<no peak ratio data>";
            return String.Format("{0}%, {1}; {2}", ElementWeightPercentage, element, zafFactor);
        }


    }
}
