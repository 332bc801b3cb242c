/*
 * Pairs an elemental peak, fixed once constructed, with a concentration that stays settable.
 * ToString prints the stored value as-is followed by %, with no scaling.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    /// <summary>
    /// Mineral composition by peak
    /// </summary>
    public class PeakComposition
    {
        public double Concentration { get; set; }

        public ElementalPeak Peak { get; private set; }
        
        public PeakComposition(ElementalPeak peak, double concentration)
        {
            Peak = peak;
            Concentration = concentration;
        }

        public override string ToString()
        {
            return string.Format("{0}% on peak {1}", Concentration, Peak);
        }
    }
}
