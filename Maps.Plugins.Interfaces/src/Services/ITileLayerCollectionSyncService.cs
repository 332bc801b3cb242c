/*
 * Starts a sync collection from a list of tile layers and returns its Guid. It adds layers to that
 * collection later and accepts registered synchronizers.
 */
using System;
using System.Collections.Generic;

namespace Maps.Plugins.Interfaces.Services
{
    public interface ITileLayerCollectionSyncService
    {
        Guid SyncLayers(List<ITileLayer> layersToSync);

        void AddLayerToSyncCollection(Guid syncCollection, ITileLayer layer);

        void RegisterLayerCollectionSynchronizer(ITileLayerCollectionSynchronizer synchronizer);
    }
}
