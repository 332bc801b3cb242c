/*
 * Holds gross count maps as a list, copied eagerly from the given sequence and exposed through the
 * result interface.
 */
using ChemiSemSal.EdsAnalysis.Interface;
using System.Collections.Generic;
using System.Linq;

namespace ChemiSemSal.EdsAnalysis
{
    internal class GrossCountAnalysisResult : IGrossCountAnalysisResult
    {
        public GrossCountAnalysisResult(IEnumerable<GrossCountMap> maps)
        {
            Maps = maps.ToList();
        }

        public IEnumerable<IGrossCountMap> Maps
        {
            get;
        }
    }
}
