/*
 * Holds tile-level and tile-set-level EDS count objects, and the constructor creates both so
 * neither starts null.
 */
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Eds_parameters
{
    public class EdsCounts : IEdsCounts
    {
        public EdsCounts()
        {
            this.Tile = new Eds_statistics.TileCounts();
            this.TileSet = new Eds_statistics.TileSetCounts();
        }
        public ITileCounts Tile { get; set; }
        public ITileSetCounts TileSet { get; set; }
    }
}
