/*
 * Narrows LayerEventArgs to tile layers; TileLayer casts the stored Layer back, yielding the
 * ITileLayer passed in, or null.
 */
namespace Maps.Plugins.Interfaces.Services
{
    public class TileLayerEventArgs : LayerEventArgs
    {
        public TileLayerEventArgs(ITileLayer tileLayer) : base(tileLayer)
        { }

        /// <summary>
        /// the changed tile layer
        /// </summary>
        public ITileLayer TileLayer { get { return Layer as ITileLayer; } }
    }
}
