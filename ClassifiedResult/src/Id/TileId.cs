/*
 * Tile identity as a uint wrapped in PixelId<uint>, compared by value like the other id structs.
 */
namespace ClassifiedResult.Id
{
    public struct TileId
    {
        private readonly PixelId<uint> _pixelId;

        public TileId(TileId idSource) : this(idSource.Id)
        { }

        public TileId(uint value)
        {
            _pixelId = new PixelId<uint> { Id = value };
        }

        public uint Id => _pixelId.Id;
        /// <summary>
        /// uint.MaxValue stands for "no tile", and MapsTileProvider.GetNeighbour returns it when a
        /// step leaves the grid or lands on a cell with no file; a default TileId has Id 0, a real
        /// index, not this value.
        /// </summary>
        private static readonly TileId NullId = new TileId(uint.MaxValue);
        public static TileId NullTileId => NullId;

        public override bool Equals(object obj) => obj is TileId && this == ((TileId)obj);
        public override int GetHashCode() => _pixelId.GetHashCode();
        public static bool operator ==(TileId x, TileId y) => x.Id == y.Id;
        public static bool operator !=(TileId x, TileId y) => !(x == y);

        public override string ToString()
        {
            return $"TileID: {Id}";
        }
    }
}
