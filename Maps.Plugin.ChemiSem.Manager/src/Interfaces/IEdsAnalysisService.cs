/*
 * Disposable service that runs EDS quantification on the data at a path and returns the resulting
 * maps.
 */
using System;
using System.Collections.Generic;
using ChemiSemSal.EdsAnalysis.Interface;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IEdsAnalysisService : IDisposable
    {
        /// <summary>
        /// The three process flags select which map kinds are requested.
        /// </summary>
        IEdsResult Quantify(string edsDataPath, ScanResolution resolution, IList<IElementDefinition> elementDefinitions, Image imageForSegmentation, bool processCountMap, bool processQuantMap, bool processPhaseMap, int countMapBinning, QuantMapsType quantMapsType);
    }
}
