using System.Drawing;

namespace ImageProcessing.GrainProcessing;
public interface IMergedMask
{
    /// <summary>
    ///  The bounds of the mask, in global coordinates
    /// </summary>
    Rectangle Bounds { get; }

    /// <summary>
    /// The 3D mask array data, row, column, BGRA
    /// </summary>
    byte[,,] MergedMask { get; }
    /// <summary>
    /// Counted in mask pixels. This may be smaller than Bounds when the mask is subsampled by the
    /// factors below.
    /// </summary>
    int MaskWidth { get; }
    int MaskHeight { get; }
    /// <summary>
    /// The global pixels per mask pixel along each axis.
    /// </summary>
    int HorizontalSubscaledFactor { get; }
    int VerticalSubscaledFactor { get; }
}
