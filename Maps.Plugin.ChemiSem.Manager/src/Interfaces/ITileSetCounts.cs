/*
 * Total counts and average counts per tile over a tile set.
 */
namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface ITileSetCounts
    {
        long CountSum { get; set; }

        long AverageCountsPerTile { get; set; }
    }
}
