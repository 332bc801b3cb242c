using System;
using System.Collections.Generic;
using System.Linq;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugins.Services.TileLayerSyncService
{
    /// <summary>
    /// Keeps collections of tile layers in step: a change of one layer's parameters is applied to the
    /// other layers of its collection by the update action registered for the parameters' type.
    /// </summary>
    public abstract class BaseTileLayerCollectionSynchronizer : ITileLayerCollectionSynchronizer
    {
        private readonly Dictionary<Guid, List<ITileLayer>> collections = new Dictionary<Guid, List<ITileLayer>>();
        private bool applying;

        public abstract Guid pluginGuid { get; }

        /// <summary>Per parameters type: the action (property name, source layer, target layer) that copies a change.</summary>
        protected Dictionary<Type, Action<string, ITileLayer, ITileLayer>> UpdateActionForTypeDictionary { get; } = new Dictionary<Type, Action<string, ITileLayer, ITileLayer>>();

        /// <summary>Top-level property names that are not synced.</summary>
        protected List<string> PropertyBlackOutList { get; } = new List<string>();

        public Guid CreateNewSyncCollection(List<ITileLayer> layersToSync)
        {
            var id = Guid.NewGuid();
            collections[id] = new List<ITileLayer>();
            foreach (var layer in layersToSync)
                AddLayerToSyncCollection(id, layer);
            return id;
        }

        public void AddLayerToSyncCollection(Guid syncCollectionId, ITileLayer layer)
        {
            if (!collections.TryGetValue(syncCollectionId, out var layers))
                collections[syncCollectionId] = layers = new List<ITileLayer>();
            if (!layers.Contains(layer))
            {
                layers.Add(layer);
                SetupTileLayer(layer, syncCollectionId);
            }
        }

        protected virtual void SetupTileLayer(ITileLayer tileLayer, Guid collectionId)
        {
        }

        /// <summary>Applies a change of the source layer to the other layers of its collection.</summary>
        protected void QueueChange(ITileLayer source, Guid collectionId, Type parametersType, string propertyName)
        {
            if (applying || PropertyBlackOutList.Contains(propertyName)
                || !UpdateActionForTypeDictionary.TryGetValue(parametersType, out var action)
                || !collections.TryGetValue(collectionId, out var layers))
                return;
            applying = true;
            try
            {
                foreach (var target in layers.Where(l => !ReferenceEquals(l, source)).ToList())
                    action(propertyName, source, target);
            }
            finally
            {
                applying = false;
            }
        }
    }
}
