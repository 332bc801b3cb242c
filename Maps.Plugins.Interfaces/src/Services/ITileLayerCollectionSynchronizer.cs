/*
 * A plugin-side synchronizer, identified by pluginGuid, that creates sync collections returning a
 * Guid and adds layers to them.
 */
using System;
using System.Collections.Generic;

namespace Maps.Plugins.Interfaces.Services
{
    public interface ITileLayerCollectionSynchronizer
    {
        Guid pluginGuid { get; }

        Guid CreateNewSyncCollection(List<ITileLayer> layersToSync);

        void AddLayerToSyncCollection(Guid syncCollectionId, ITileLayer layer);
    }
}
