/*
 * Contract for a loaded tile, which exposes its total counts and runs an asynchronous analysis.
 */
using System;
using System.Threading.Tasks;

namespace ChemiSemSal.EdsAnalysis.Interface
{
    public interface ITileAnalysis : IDisposable
    {
        ulong TotalCounts { get; }

        Task<IAnalysisResult> Analyze(AnalysisParameters parameters);
    }
}
