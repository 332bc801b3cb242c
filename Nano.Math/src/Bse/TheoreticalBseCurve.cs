using System.Collections.Generic;
using System.Linq;
using Welteren.Utils.Common.QSUtils;

namespace Nano.Math
{
    /// <summary>A material given by its chemical formula and its BSE brightness in percent.</summary>
    public class MeasuredMaterial
    {
        public MeasuredMaterial(string chemicalFormula, double bsePercent)
        {
            ChemicalFormula = chemicalFormula;
            BsePercent = bsePercent;
        }

        public string ChemicalFormula { get; }

        public double BsePercent { get; }
    }

    /// <summary>Expected BSE brightness of a material from its chemical formula.</summary>
    public interface ITheoreticalBseCurve
    {
        double GetExpectedBseValueForMaterial(string chemicalFormula);
    }

    public static class TheoreticalBseCurveFactory
    {
        /// <summary>
        /// BSE brightness follows the mean atomic number: fits BSE% = gain * meanZ + offset through
        /// the given materials by least squares.
        /// </summary>
        public static ITheoreticalBseCurve ComputeTheoreticalBseCurve(IEnumerable<MeasuredMaterial> materials)
        {
            var parser = new ChemicalFormulaParser();
            // ToList enumerates the materials once and parses each formula only once during the
            // fit.
            var points = materials.Select(m => (z: parser.GetMeanAtomicNumberFromChemicalFormula(m.ChemicalFormula), bse: m.BsePercent)).ToList();
            double gain = 0, offset = 0;
            // With no materials, gain and offset stay 0, so every formula is predicted as 0.
            if (points.Count > 0)
            {
                var meanZ = points.Average(p => p.z);
                var meanBse = points.Average(p => p.bse);
                var szz = points.Sum(p => (p.z - meanZ) * (p.z - meanZ));
                // When all materials share one mean atomic number, the gain is 0 and every formula
                // gets the mean BSE value.
                gain = szz > 0 ? points.Sum(p => (p.z - meanZ) * (p.bse - meanBse)) / szz : 0;
                offset = meanBse - gain * meanZ;
            }
            return new MeanAtomicNumberBseCurve(parser, gain, offset);
        }

        private class MeanAtomicNumberBseCurve : ITheoreticalBseCurve
        {
            private readonly ChemicalFormulaParser parser;
            private readonly double gain;
            private readonly double offset;

            public MeanAtomicNumberBseCurve(ChemicalFormulaParser parser, double gain, double offset)
            {
                this.parser = parser;
                this.gain = gain;
                this.offset = offset;
            }

            public double GetExpectedBseValueForMaterial(string chemicalFormula)
            {
                // The formula is parsed again on every call; no result is cached.
                return gain * parser.GetMeanAtomicNumberFromChemicalFormula(chemicalFormula) + offset;
            }
        }
    }
}
