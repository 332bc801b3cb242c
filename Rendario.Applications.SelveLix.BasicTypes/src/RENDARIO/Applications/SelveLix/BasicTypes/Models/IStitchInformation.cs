/*
 * Describes how acquisition tiles form one stitched image: its overall size, the tile size, tiles
 * keyed by point id, and a lookup of the tiles meeting a global rectangle. Each ITile converts
 * points both ways between tile and global coordinates, converts rectangles from tile to global
 * coordinates, decides which pixels it owns and clips a region to what is visible.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public interface IStitchInformation
    {
        Size StitchedImageSize { get; }
        List<ITile> GetTilesIntersecting(Rectangle globalRectangle);
        Size AcquisitionTileSize { get; }
        IReadOnlyDictionary<Point, ITile> TilesById { get; }
    }
    public interface ITile
    {
        Point TileId { get; }
        Rectangle AcquisitionRegion { get; }
        IImageRegion DisplayRegion { get; }
        Point GlobalPositionFromPositionWithinTile(Point positionWithinTile);
        Rectangle GlobalPositionFromPositionWithinTile(Rectangle regionWithinTile);
        Point PositionWithinTileFromGlobalPosition(Point globalPosition);
        bool PixelBelongsToTile(Point globalPosition);
        IImageRegion GetVisibleRegion(Rectangle regionWithinTile);
        bool TileIntersectsRectangle(Rectangle rectangle);
    }
}
