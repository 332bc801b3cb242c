using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Services.Layers.DataCache
{
    /// <summary>
    /// A plug-in's parameters for each of its layers, kept with the project.
    /// </summary>
    public interface ILayerDataCache<T> where T : class
    {
        /// <summary>
        /// The layer's parameters, or null when the layer has none.
        /// </summary>
        T GetParameters(ILayer layer);

        T GetOrCreateParameters(ILayer layer);

        ILayer GetLayerForParameters(T parameters);

        /// <summary>
        /// Stores the parameters of a layer, replacing any it had.
        /// </summary>
        void SetParameters(ILayer layer, T parameters);

        /// <summary>
        /// A property of cached parameters changed; the sender is the parameters object.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler ParametersChanged;

        /// <summary>
        /// Parameters were created or set for a layer.
        /// </summary>
        event System.EventHandler<LayerDataArgs<T>> LayerDataCreated;
    }

    /// <summary>
    /// A layer and the parameters the cache holds for it.
    /// </summary>
    public class LayerDataArgs<T> : System.EventArgs
    {
        public LayerDataArgs(ILayer layer, T data)
        {
            Layer = layer;
            Data = data;
        }

        public ILayer Layer { get; }

        public T Data { get; }
    }
}
