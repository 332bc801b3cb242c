/*
 * Pairs a region's global bounds with its compressed mask storage. MaskData is read through
 * AsOpenCvMask on every access, and GrainMaskGenerator indexes it as [y, x, 0] relative to
 * GlobalBounds.
 */
namespace ImageProcessing.GrainProcessing
{
    using Rendario.Applications.SelveLix.BasicTypes;
    using Rendario.Applications.SelveLix.BasicTypes.Classification;
    using Welteren.BasicTypes;
    using System.Drawing;

    /// <summary>
    /// Sub-region wrapper around <see cref="IDominantPoint"/>
    /// </summary>
    public class GrainPathInputDataSubRegion
    {
        private readonly ICompressedMaskStorage _compressedMaskStorage;

        public byte[,,] MaskData => _compressedMaskStorage.AsOpenCvMask;

        public Rectangle GlobalBounds { get; }

        public GrainPathInputDataSubRegion(
            Rectangle globalBounds,
            ICompressedMaskStorage mask)
        {
            GlobalBounds = globalBounds;
            _compressedMaskStorage = mask;
        }
    }
}
