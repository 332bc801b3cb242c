/*
 * Tile layer event that also names a plane index, stored by the constructor after the base keeps
 * the layer.
 */
namespace Maps.Plugins.Interfaces.Services
{
    public class TileLayerPlaneEventArgs : TileLayerEventArgs
    {
        public TileLayerPlaneEventArgs(ITileLayer tileLayer, int plane) : base(tileLayer)
        {
            Plane = plane;
        }
                
        public int Plane { get; private set; }
    }
}
