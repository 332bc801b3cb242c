/*
 * A contract that tags layers with a LayerType and reads that type back. It also links each layer
 * to CryoLayerParameters in both directions.
 */
using Maps.Plugins.Interfaces;
using System.Collections.Generic;

namespace Plugin.Cryo.Manager
{
    public enum LayerType
    {
        /// <summary>
        /// As the first member, this is the default zero value of LayerType.
        /// </summary>
        Unknown,
        Lamella,
        Roi,
        Fiducial,
        Cryo,
        FibCryo
    }

    public interface ICryoLayerManager : IPluginInteroperability, IPluginDescriptor
    {
        void AddLayer(ILayer layer, LayerType layerType);
        bool IsLayerOfType(ILayer layer, LayerType layerType);
        LayerType GetLayerType(ILayer layer);
        CryoLayerParameters GetOrCreateParameters(ILayer layer);
        CryoLayerParameters GetParameters(ILayer layer);
        ILayer GetLayerForParameters(CryoLayerParameters parameters);
        List<ILayer> GetAllLamellaLayers();
    }
}
