using ClassifiedResult.Id;

namespace ClassifiedResult.Interface.DataSource
{
    /// <summary>
    /// Set of convenience methods to more easily get coordinates on a tile
    /// </summary>
    public static class TileExtensions
    {
        /// <summary>
        /// This assumes every tile has the same Width and Height, e.g. TileX 3 with width 256 gives
        /// 768.
        /// </summary>
        public static int Left(this ITile tile)
        {
            return tile.TileX*tile.Width;
        }

        public static int Top(this ITile tile)
        {
            return tile.TileY*tile.Height;
        }

        public static int Right(this ITile tile)
        {
            // Inclusive: TileX 0 with width 256 gives 255.
            return (tile.TileX + 1) * tile.Width - 1;
        }

        public static int Bottom(this ITile tile)
        {
            return (tile.TileY + 1) * tile.Height - 1;
        }
    }
}
