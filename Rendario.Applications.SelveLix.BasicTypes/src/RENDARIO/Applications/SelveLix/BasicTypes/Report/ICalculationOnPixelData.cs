/*
 * Takes per-key image region statistics one region at a time through repeated AddFromRegion calls.
 */
using RENDARIO.Applications.SelveLix.BasicTypes.Classification.Pyramids.RawAccess;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.Report
{
    public interface ICalculationOnPixelData<keytype>
    {      
        void AddFromRegion(IReadOnlyDictionary<keytype, ImageRegionStatistics> mineralStats);
    }
}
