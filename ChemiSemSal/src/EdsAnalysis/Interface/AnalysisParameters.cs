/*
 * Bundles the element list with optional quantification and gross-count settings;
 * TileAnalysis.Analyze runs each analysis only when its settings object is non-null.
 */
using System.Collections.Generic;
using System.Linq;

namespace ChemiSemSal.EdsAnalysis.Interface
{
    public class AnalysisParameters
    {
        public AnalysisParameters(IEnumerable<ElementDefinition> elements,
            QuantAnalysisParameters quantParameters,
            GrossCountAnalysisParameters grossCountParameters)
        {
            // ToList copies the sequence once, so later reads don't re-run the caller's query.
            Elements = elements.ToList();
            QuantParameters = quantParameters;
            GrossCountParameters = grossCountParameters;
        }

        public IEnumerable<ElementDefinition> Elements { get; }

        public QuantAnalysisParameters QuantParameters { get; }
        public GrossCountAnalysisParameters GrossCountParameters { get; }
    }
}
