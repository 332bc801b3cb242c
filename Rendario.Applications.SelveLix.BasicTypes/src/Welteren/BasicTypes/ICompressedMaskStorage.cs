/*
 * Exposes a mask as a three-dimensional byte array together with its width, height and size.
 */
using System.Drawing;

namespace Welteren.BasicTypes
{
    public interface ICompressedMaskStorage
    {
        byte[,,] AsOpenCvMask { get; }
        int Height { get; }
        Size MaskSize { get; }
        int Width { get; }
    }
}
