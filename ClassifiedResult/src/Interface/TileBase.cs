using ClassifiedResult.Id;
using ClassifiedResult.Types;
using Welteren.Utils.Common.Disposable;
using System;

namespace ClassifiedResult.Interface
{
    public class TileBase : PixelDataBase<byte>, DataSource.ITile
    {
        private readonly bool[] _boundaries;
        protected ReleasableLazy<byte[,,]> _releaseableLazyPixels;

        public TileBase(Func<byte[,,]> pixelFunc, TileId tileId, int x, int y, int width, int height, double micronsPerPixel, bool[] boundaries) : this(tileId, x, y, width, height, micronsPerPixel, boundaries)
        {
            _releaseableLazyPixels = new ReleasableLazy<byte[,,]>(pixelFunc);
        }

        /// <summary>
        /// Exactly four boundary flags are required; IsMeasurementBoundary indexes them by the
        /// PixelEdge value.
        /// </summary>
        protected TileBase(TileId tileId, int x, int y, int width, int height, double micronsPerPixel, bool[] boundaries) : base(width, height, width, 0)
        {
            if (boundaries == null || boundaries.Length != 4)
            {
                throw new ArgumentException("Boundary array should be length 4", nameof(boundaries));
            }

            _boundaries = boundaries;
            TileId = tileId;
            TileX = x;
            TileY = y;
            Width = width;
            Height = height;
            ScanlineStride = RawWidth;
            TopLeftPixelOffset = 0;
            MicronsPerPixel = micronsPerPixel;
            _releaseableLazyPixels = null;
        }

        public TileId TileId { get; }
        public int TileX { get; }
        public int TileY { get; }
        public double MicronsPerPixel { get; }

        /// <summary>
        /// Width is the width of the region represented _without_ extra boundary rows - so for a 256x256
        /// tile, this would be 256. For unbounded tiles, the Width and RawWidth would be the same.
        /// </summary>
        public int RawWidth => Width;
        /// <summary>
        /// Height is the height of the region represented _without_ extra boundary rows - so for a 256x256 tile, this would be 256.
        /// For unbounded tiles, the Height and RawHeight would be the same.
        /// </summary>
        public int RawHeight => Height;

        public override byte[,,] Pixels
        {
            get
            {
                // Without a pixel factory, Pixels is null.
                if (_releaseableLazyPixels != null)
                {
                    // The length check only runs on the load that creates the array, so later
                    // reads skip it.
                    bool pixelDataWasCreated = !_releaseableLazyPixels.IsValueCreated;
                    var pixelData = _releaseableLazyPixels.Value;
                    if (pixelDataWasCreated)
                    {
                        var expectedPixelDataArrayLength = RawWidth * RawHeight;
                        // The array may be larger than Width*Height but not smaller; a null array
                        // passes through unchecked.
                        if (pixelData != null && pixelData.Length < expectedPixelDataArrayLength)
                        {
                            throw new RankException(
                                $"The function that created the pixel array was wrong - should have created an array " +
                                $"of length {expectedPixelDataArrayLength} but actually created an array of length {pixelData.Length}");
                        }
                    }

                    return pixelData;
                }
                return null;
            }
            // Setting does nothing; pixels come only from the lazy loader.
            protected set {}
        }

        public bool IsMeasurementBoundary(PixelEdge edge)
        {
            int direction = (int) edge;
            return _boundaries[direction];
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The loader is null when the tile was built without a pixel factory.
            _releaseableLazyPixels?.Dispose();
        }

        public override string ToString()
        {
            return $"{nameof(TileBase)}: {TileId} @ ({TileX},{TileY})";
        }
    }

}
