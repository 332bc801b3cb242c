/*
 * Contract for loading a saved tile from a path, given its resolution, so that it can be analyzed.
 */
using System;

namespace ChemiSemSal.EdsAnalysis.Interface
{
    public interface IAnalysisService : IDisposable
    {
        ITileAnalysis Load(string path, Resolution tileResolution);
    }
}
