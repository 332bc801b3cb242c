/*
 * Holds two per-key maps of doubles: bulk values and a percentage map.
 */
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.Report
{
    public interface IBulkSampleResult<TKey>
    {
        Dictionary<TKey, double> BulkValue { get;  }
        Dictionary<TKey, double> BulkValuePercent { get; }
    }
}
