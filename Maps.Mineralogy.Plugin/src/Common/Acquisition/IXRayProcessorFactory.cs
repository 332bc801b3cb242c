/*
 * Declares a factory for an X-ray processor bound to one tile layer, its cached X-ray info, its
 * scan maps, the SEM settings and a status-change callback.
 */
using BrukerService.Interface.Types;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using Maps.Plugins.Interfaces;
using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public interface IXRayProcessorFactory
    {
        IXRayProcessor Create(ITileLayer tileSet, XRaySpectrum cachedXrayInfo, List<IScanMap> scanMaps, ISemSpecificSettings semSpecificSettings, Action<string> statusChangedCallback);
    }
}
