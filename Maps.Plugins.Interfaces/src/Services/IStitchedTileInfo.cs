/*
 * A tile's grid row and column, its stitched position and its image size.
 */
using System.Drawing;

namespace Maps.Plugins.Interfaces.Services;

public interface IStitchedTileInfo
{
    int Row { get; }

    int Column { get; }

    PointF StitchedPosition { get; }

    Size ImageSize { get; }
}
