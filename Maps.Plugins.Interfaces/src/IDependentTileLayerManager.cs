/*
 * Tile-layer plugin tied to a parent plugin Guid; DependsOn tests another Guid, and the CanServe
 * and CanBeSplit checks test a tile layer.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public interface IDependentTileLayerManager: IPluginInteroperability, IPluginDescriptor
    {
        Guid ParentPluginGuid { get; }
        bool DependsOn(Guid id);
        bool CanServe(ITileLayer tileLayer);
        bool CanBeSplit(ITileLayer tileLayer);
    }
}
