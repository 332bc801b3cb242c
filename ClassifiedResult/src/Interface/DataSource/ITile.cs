/*
 * One tile of a data set: contiguous, disposable byte pixels, plus its grid column and row, pixel
 * scale, identity and a flag for each measurement-boundary edge.
 */
using ClassifiedResult.Id;
using ClassifiedResult.Types;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using System;

namespace ClassifiedResult.Interface.DataSource
{
    public interface ITile : IContiguousPixelData<byte>, IDisposable, IPixelData<byte>
    {
        int TileX { get; }
        int TileY { get; }
        double MicronsPerPixel { get; }

        bool IsMeasurementBoundary(PixelEdge edge);

        TileId TileId { get; }
    }

}
