/*
 * Keeps one parameters object per accepted layer in a dictionary keyed by layer Guid and guarded
 * by a lock on that dictionary. Subclasses choose which layers are accepted through IsCached.
 * Parameters come either from GetOrCreateParameters, which builds a new T, or from SetParameters.
 * In both cases the object's property changes are forwarded through ParametersChanged, and
 * LayerDataCreated is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Services.Layers.DataCache
{
    /// <summary>
    /// Keeps one parameters object per layer of the kind IsCached accepts, keyed by the layer's Guid.
    /// </summary>
    public abstract class LayerDataCache<T> : ILayerDataCache<T> where T : class, new()
    {
        /// <summary>
        /// Stores the layer next to its parameters so GetLayerForParameters can answer from the
        /// parameters alone.
        /// </summary>
        private readonly Dictionary<Guid, (ILayer Layer, T Parameters)> parameters = new Dictionary<Guid, (ILayer, T)>();

        protected LayerDataCache(Guid pluginGuid, IServiceLocator serviceLocator = null)
        {
            PluginGuid = pluginGuid;
            ServiceLocator = serviceLocator;
        }

        public Guid PluginGuid { get; }

        protected IServiceLocator ServiceLocator { get; }

        protected abstract bool IsCached(ILayer layer);

        public T GetParameters(ILayer layer)
        {
            if (layer == null || !IsCached(layer))
            {
                return null;
            }
            lock (parameters)
            {
                return parameters.TryGetValue(layer.Guid, out var entry) ? entry.Parameters : null;
            }
        }

        /// <summary>
        /// Creates at most one object per layer Guid, so later calls return the same instance.
        /// LayerDataCreated is raised while the lock is held, so its handlers run inside the lock.
        /// </summary>
        public T GetOrCreateParameters(ILayer layer)
        {
            if (layer == null || !IsCached(layer))
            {
                return null;
            }
            lock (parameters)
            {
                if (!parameters.TryGetValue(layer.Guid, out var entry))
                {
                    entry = (layer, new T());
                    parameters[layer.Guid] = entry;
                    Watch(entry.Parameters);
                    LayerDataCreated?.Invoke(this, new LayerDataArgs<T>(layer, entry.Parameters));
                }
                return entry.Parameters;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler ParametersChanged;

        public event EventHandler<LayerDataArgs<T>> LayerDataCreated;

        /// <summary>
        /// A null layerParameters is stored as it is, after which GetParameters returns null for
        /// that layer. Unlike GetOrCreateParameters, this raises the event after the lock is
        /// released.
        /// </summary>
        public void SetParameters(ILayer layer, T layerParameters)
        {
            if (layer == null || !IsCached(layer))
            {
                return;
            }
            lock (parameters)
            {
                // Unsubscribing the replaced object stops its changes from still reaching
                // ParametersChanged.
                if (parameters.TryGetValue(layer.Guid, out var old) && old.Parameters is System.ComponentModel.INotifyPropertyChanged oldNotifying)
                {
                    oldNotifying.PropertyChanged -= OnParametersPropertyChanged;
                }
                parameters[layer.Guid] = (layer, layerParameters);
                Watch(layerParameters);
            }
            LayerDataCreated?.Invoke(this, new LayerDataArgs<T>(layer, layerParameters));
        }

        private void Watch(T layerParameters)
        {
            if (layerParameters is System.ComponentModel.INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += OnParametersPropertyChanged;
            }
        }

        private void OnParametersPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ParametersChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Unlike the other methods, this does not check IsCached and raises no event; an unknown
        /// Guid does nothing.
        /// </summary>
        public void RemoveParameters(ILayer layer)
        {
            if (layer == null)
            {
                return;
            }
            lock (parameters)
            {
                if (parameters.TryGetValue(layer.Guid, out var old) && old.Parameters is System.ComponentModel.INotifyPropertyChanged oldNotifying)
                {
                    oldNotifying.PropertyChanged -= OnParametersPropertyChanged;
                }
                parameters.Remove(layer.Guid);
            }
        }

        public ILayer GetLayerForParameters(T layerParameters)
        {
            lock (parameters)
            {
                // A linear search by reference. With no match, FirstOrDefault returns the default
                // tuple, whose Layer is null.
                return parameters.Values.FirstOrDefault(entry => ReferenceEquals(entry.Parameters, layerParameters)).Layer;
            }
        }
    }
}
