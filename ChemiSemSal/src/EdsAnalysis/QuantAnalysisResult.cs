/*
 * Holds quantification maps, copying the given sequence into a list at construction and exposing
 * it through the result interface.
 */
using ChemiSemSal.EdsAnalysis.Interface;
using System.Collections.Generic;
using System.Linq;

namespace ChemiSemSal.EdsAnalysis
{
    internal class QuantAnalysisResult : IQuantAnalysisResult
    {
        public QuantAnalysisResult(IEnumerable<QuantMap> maps)
        {
            Maps = maps.ToList();
        }

        public IEnumerable<IQuantMap> Maps
        {
            get;
        }
    }
}
