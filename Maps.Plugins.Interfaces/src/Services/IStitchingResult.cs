/*
 * Looks up stitched tile info by grid row and column.
 */
namespace Maps.Plugins.Interfaces.Services;

public interface IStitchingResult
{
    IStitchedTileInfo GetStitchedTileInfo(int row, int column);
}
