using System.Collections.Generic;
using Maps.Plugins.Interfaces;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager
{
    /// <summary>
    /// The TEM plug-in's own annotation layers: areas and sites of interest.
    /// </summary>
    public interface ITemLayerManager
    {
        List<ILayer> GetAllAreaOfInterestLayers();

        List<ILayer> GetAllSiteOfInterestLayers();

        bool IsAreaOfInterestLayer(ILayer layer);

        bool IsSiteOfInterestLayer(ILayer layer);
    }
}
