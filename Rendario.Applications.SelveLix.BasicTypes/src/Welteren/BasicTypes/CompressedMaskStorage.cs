/*
 * Stores a single-band byte mask of fixed height and width in one of three forms: nothing, a
 * packed bit array, or LZ4-compressed bytes of that bit array. Nothing is stored when the mask is
 * null, empty or entirely 255. The private AsOpenCvMask setter, called from the constructors,
 * picks the form, and the getter rebuilds a byte mask from whichever form is held. At most one of
 * the two fields is non-null, and both null reads back as all foreground (255). Subclasses can
 * change the size check by overriding ThrowIfMaskIsWrongSize.
 */
using System;
using System.Drawing;
using Welteren.Utils.Common;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.Collections;
using Rendario.Applications.SelveLix.Compression;

namespace Welteren.BasicTypes
{
    public class CompressedMaskStorage : ICompressedMaskStorage
    {
        static readonly LZ4Compressor Lz4Compression = new LZ4Compressor();

        public int Height { get; }
        public int Width { get; }
        public Size MaskSize { get; }

        byte[] _rawMaskDataCompressedWithLZ4;
        BitArray2D _maskPackedIntoBitArray;

        /// <summary>
        /// These return the raw internal fields, and either may be null depending on which form the
        /// setter chose.
        /// </summary>
        [Obsolete]
        public byte[] GetCompressedMaskArray()
        {
            return _rawMaskDataCompressedWithLZ4;
        }

        [Obsolete]
        public BitArray2D GetBitArrayMask()
        {
            return _maskPackedIntoBitArray;
        }

        public CompressedMaskStorage(int height, int width) : this(height, width, null)
        {
            
        }

        public CompressedMaskStorage(int height, int width, byte[,,] mask)
        {
            Height = height;
            Width = width;
            MaskSize = new Size(Width, Height);
            AsOpenCvMask = mask;
        }

        /// <summary>
        /// Height and width come from the mask's first two dimensions. A null mask gives a 0×0 size
        /// and stores nothing.
        /// </summary>
        public CompressedMaskStorage(byte[,,] mask) : this(mask?.GetLength(0) ?? 0, mask?.GetLength(1) ?? 0, mask)
        {

        }
        
        static BitArray2D DecompressRepresentedRegionMaskToBitArray(byte[] compressedRepresentedRegionMask, Size maskSize)
        {
            var maskData = Lz4Compression.Decompress(compressedRepresentedRegionMask).GetBuffer();
            return new BitArray2D(maskSize, maskData);
        }

        /// <summary>
        /// A null buffer means the all-foreground mask. Otherwise the LZ4 bytes are decompressed
        /// into a BitArray2D of maskSize and read back as a byte mask.
        /// </summary>
        static byte[,,] DecompressMaskAsOpenCvMask(byte[] rawMaskData, Size maskSize)
        {
            return rawMaskData == null ? 
                CreateMaskWithEveryPixelInForeground(maskSize) :
                DecompressRepresentedRegionMaskToBitArray(rawMaskData, maskSize).AsOpenCvMask;
        }

        static byte[,,] CreateMaskWithEveryPixelInForeground(Size maskSize)
        {
            var mask = new byte[maskSize.Height, maskSize.Width, 1];
            mask.Fill((byte)255);
            return mask;
        }

        /// <summary>
        /// The base rule requires an exact match with MaskSize. The OpenCV subclass relaxes this to
        /// a range.
        /// </summary>
        protected virtual void ThrowIfMaskIsWrongSize(int height, int width)
        {
            var available = MaskSize;
            if (available.Height != height)
                throw new ArgumentOutOfRangeException($"The height of the mask {height} does not match the height of the bounds {available.Height}");
            if (available.Width != width)
                throw new ArgumentOutOfRangeException($"The width of the mask {width} does not match the width of the bounds {available.Width}");
        }
        
        public byte[,,] AsOpenCvMask
        {
            get
            {
                if (_rawMaskDataCompressedWithLZ4 == null && _maskPackedIntoBitArray == null)
                {
                    return CreateMaskWithEveryPixelInForeground(MaskSize);
                }
                if (_maskPackedIntoBitArray != null)
                {
                    return _maskPackedIntoBitArray.AsOpenCvMask;
                }

                return DecompressMaskAsOpenCvMask(_rawMaskDataCompressedWithLZ4, MaskSize);
            }
            private set
            {
                if (value == null)
                {
                    _maskPackedIntoBitArray = null;
                    _rawMaskDataCompressedWithLZ4 = null;
                    return;
                }

                value.DimensionsAsWidthHeightBands(out int width, out int height, out int maskBands);

                // The bitwise OR is zero only when all three dimensions are zero. Such an empty
                // mask is stored as nothing, which the getter reads back as all foreground.
                if ((height | width | maskBands) == 0)
                {
                    _maskPackedIntoBitArray = null;
                    _rawMaskDataCompressedWithLZ4 = null;
                    return;
                }

                if (maskBands != 1)
                {
                    throw new ArgumentOutOfRangeException("This must be a 1 banded array");
                }

                // An all-255 mask needs no storage, because the getter recreates it when both
                // fields are null. This check runs before the size check, so an all-255 mask of
                // any size is accepted.
                if (value.IsEveryElementEqualTo255())
                {
                    _maskPackedIntoBitArray = null;
                    _rawMaskDataCompressedWithLZ4 = null;
                    return;
                }

                // The bits are packed with MaskSize as their shape, and the byte form of that bit
                // array is what gets compressed.
                ThrowIfMaskIsWrongSize(height, width);
                var bools = value.ConvertMask3DarrayTo1DBoolArray();
                var maskPackedOn1DBitArray = new BitArray2D(MaskSize, bools);
                var uncompressedMask = maskPackedOn1DBitArray.AsBitArray.CopyToByteArray();
                var compressedMask = Lz4Compression.Compress(uncompressedMask).GetBuffer();
                // The packed bits are kept only when LZ4 would make them larger. For example, 100
                // bytes compressing to 110 keeps the bits, while a tie or any shrink keeps the
                // compressed bytes.
                if (uncompressedMask.Length < compressedMask.Length)
                {
                    _maskPackedIntoBitArray = maskPackedOn1DBitArray;
                    _rawMaskDataCompressedWithLZ4 = null;
                    return;
                }

                _maskPackedIntoBitArray = null;
                _rawMaskDataCompressedWithLZ4 = compressedMask;
            }
        }
    }
}
