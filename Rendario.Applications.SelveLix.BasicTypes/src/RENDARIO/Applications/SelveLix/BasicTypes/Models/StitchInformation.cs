/*
 * Describes how acquisition tiles map onto a stitched image and answers pixel and rectangle
 * queries against it. StitchInformation keeps the stitched image size and the Tile list, which are
 * what get serialized, plus a TilesById lookup of ITile objects. TileVisibilityFactory builds that
 * lookup either from the tile list alone or from precomputed visible areas. A Tile holds a grid
 * index and its rectangle in stitched-image coordinates. TileInfo pairs a Tile with a display
 * region built from its included areas and converts between tile-local and global coordinates. All
 * queries go through TilesById and each TileInfo's display region.
 */
using Welteren.BasicTypes.Models.Tiles;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public class StitchInformation : IStitchInformation
    {
        public Size StitchedImageSize { get; private set; }

        [JsonIgnore]
        public Rectangle StitchedImageBounds => new Rectangle(new Point(0, 0), StitchedImageSize);

        public IReadOnlyList<Tile> Tiles { get; private set; }

        /// <summary>
        /// Grid width is the largest column index plus one; for example, tiles with X indices 0 to
        /// 3 give 4. An empty tile list makes Max throw.
        /// </summary>
        [JsonIgnore]
        public int HorizontalTiles => Tiles.Select(t => t.TileId.X).Max() + 1;

        [JsonIgnore]
        public int VerticalTiles => Tiles.Select(t => t.TileId.Y).Max() + 1;

        [JsonIgnore]
        public IReadOnlyDictionary<Point, ITile> TilesById { get; private set; }

        /// <summary>
        /// Takes the size of the first tile's region, so it describes every tile only when all
        /// tiles share one size. It throws on an empty list.
        /// </summary>
        [JsonIgnore]
        public Size AcquisitionTileSize => Tiles.First().Region.Size;

        [Obsolete("Used by Newtonsoft Json deserializer")]
        [JsonConstructor]
        public StitchInformation(Size stitchedImageSize, IEnumerable<Tile> tiles)
        {
            StitchedImageSize = stitchedImageSize;

            var tilesList = tiles.ToList();

            Tiles = tilesList;

            // TilesById is not serialized, so after deserialization the visible areas are
            // recomputed from the tile rectangles and the stitched bounds.
            TilesById = TileVisibilityFactory.BuildTilesById(StitchedImageBounds, tilesList);
        }

        public StitchInformation(Size stitchedImageSize, IDictionary<Tile, List<Rectangle>> visibleTileAreaLookup)
        {
            StitchedImageSize = stitchedImageSize;

            var tilesList = visibleTileAreaLookup.Keys.ToList();

            Tiles = tilesList;

            // Uses the caller's visible areas as given, and Tiles follows the dictionary's key
            // order.
            TilesById = TileVisibilityFactory.BuildTilesById(visibleTileAreaLookup);
        }

        public ITile GetTileContaining(Point globalPosition)
        {
            // Scans every tile. Returns null when no tile claims the pixel, and SingleOrDefault
            // throws if more than one does.
            return TilesById.Values.SingleOrDefault(t => t.PixelBelongsToTile(globalPosition));
        }

        public List<ITile> GetTilesIntersecting(Rectangle globalRectangle)
        {
            return TilesById.Values.Where(t =>
                t.TileIntersectsRectangle(globalRectangle)
            ).ToList();
        }

        public IImageRegion GetImageRegion(Point tileId, Rectangle representedRegion)
        {
            // The indexer throws KeyNotFoundException for an unknown tile id. representedRegion is
            // in tile-local coordinates; GetVisibleRegion shifts it to global ones before
            // intersecting.
            var tile = TilesById[tileId];

            var visibleRegion = tile.GetVisibleRegion(representedRegion);
            return visibleRegion;
        }
    }

    public sealed class Tile
    {
        public readonly int TileX; // so Nhibernate can access them.
        public readonly int TileY;

        private readonly int _minX;
        private readonly int _minY;
        private readonly int _maxX;
        private readonly int _maxY;

        public Point TileId { get; }

        public Rectangle Region { get; }

        public Tile(Point tileId, Point stitchedPosition, Size size) : this(tileId, new Rectangle(stitchedPosition, size))
        {
        }

        [JsonConstructor]
        public Tile(Point tileId, Rectangle region)
        {
            TileId = tileId;
            Region = region;

            TileX = tileId.X;
            TileY = tileId.Y;

            _minX = region.X;
            _minY = region.Y;
            _maxX = region.Right;
            _maxY = region.Bottom;
        }

        public override string ToString()
        {
            return $"{TileId} : {Region}";
        }

        public bool RegionContains(ref Point p)
        {
            // Half-open test that matches Rectangle. For a region at (10, 20) of size 100x50,
            // (109, 69) is inside but (110, 69) is not.
            return _minX <= p.X && p.X < _maxX && _minY <= p.Y && p.Y < _maxY;
        }
    }

    public class TileInfo : ITile
    {
        private readonly Tile _tile;
        private readonly ImageRegion _displayRegion;

        public IImageRegion DisplayRegion => _displayRegion;

        public Rectangle AcquisitionRegion => _tile.Region;

        public TileInfo(Tile tile, List<Rectangle> includedAreas)
        {
            _tile = tile;

            _displayRegion = new ImageRegion(includedAreas.Select(a => new RegionSegment(a)).ToList());
        }

        public static TileInfo ComputeFromScratch(Tile tile,
            Rectangle stitchedImageBounds, IEnumerable<Tile> allTiles)
        {
            var includedAreas =
                VisibleTilePixelFactory.CalculateAcquisitionTileVisibleArea(tile, stitchedImageBounds,
                    allTiles);

            return new TileInfo(tile, includedAreas);
        }

        public Point TileId => _tile.TileId;

        public Point GlobalPositionFromPositionWithinTile(Point positionWithinTile)
        {
            // Adds the tile's upper-left corner, so a tile at (200, 100) maps local (5, 7) to
            // global (205, 107). PositionWithinTileFromGlobalPosition subtracts the same corner.
            var ulCorner = _tile.Region.Location;

            return new Point(positionWithinTile.X + ulCorner.X,
                positionWithinTile.Y + ulCorner.Y);
        }

        public Rectangle GlobalPositionFromPositionWithinTile(Rectangle regionWithinTile)
        {
            return new Rectangle(GlobalPositionFromPositionWithinTile(regionWithinTile.Location), 
                                    regionWithinTile.Size);
        }

        public Point PositionWithinTileFromGlobalPosition(Point globalPosition)
        {
            var ulCorner = _tile.Region.Location;

            return new Point(globalPosition.X - ulCorner.X,
                globalPosition.Y - ulCorner.Y);
        }

        public bool PixelBelongsToTile(Point globalPosition)
        {
            // The cheap rectangle check rejects pixels outside the acquired tile before the
            // display region is consulted.
            if (!AcquisitionRegion.Contains(globalPosition))
                return false;

            return _displayRegion.Includes(globalPosition);
        }

        public bool TileIntersectsRectangle(Rectangle rectangle)
        {
            return _displayRegion.Intersects(rectangle);
        }

        public IImageRegion GetVisibleRegion(Rectangle regionWithinTile)
        {
            var globalRectangle = GlobalPositionFromPositionWithinTile(regionWithinTile);

            return _displayRegion.Intersect(globalRectangle);
        }
    }
}
