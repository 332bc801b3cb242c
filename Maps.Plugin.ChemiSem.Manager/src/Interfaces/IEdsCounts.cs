/*
 * Pairs the counts of a single tile with those of its tile set.
 */
namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IEdsCounts
    {
        ITileCounts Tile { get; set; }
        ITileSetCounts TileSet { get; set; }
    }
}
