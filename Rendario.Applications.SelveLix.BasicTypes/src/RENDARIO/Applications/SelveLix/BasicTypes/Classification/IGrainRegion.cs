/*
 * A disposable byte pixel buffer that also reports its bounding rectangle.
 */
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    public interface IGrainRegion : IContiguousPixelData<byte>
    {
        Rectangle Bounds { get; }
    }
}
