using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager
{
    public static class TileLayerExtensions
    {
        // Used for detailed debug strings in all ChemiSem sources.
        public static string IdentifyTileLayerAndTile(this ITileLayer tileLayer, ITile tile = null)
        {
            // Row and column are shown one-based, e.g. row 0, column 2 prints as [1, 3].
            return $"'{tileLayer.DisplayName}' ({tileLayer.Guid})" + (tile != null ? $"-[{tile.Row + 1}, {tile.Column + 1}]" : "");
        }
    }
}
