/*
 * Gives a compressed mask source a decoded mask view, reading and writing that source's
 * _rawMaskData. Reads decompress through XrayMaskFactory at a size derived from the source's
 * RepresentedRegion. They keep the unpacked bit array behind a weak reference, so its memory can
 * be reclaimed and rebuilt on a later read. Writes check the byte[height, width, 1] array, extend
 * it to the expected size when needed, then pack and LZ4-compress it. Null raw data means no mask,
 * which readers treat as every pixel included, and a write that would include every pixel stores
 * null.
 */
using Welteren.Utils.Common;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.EmguOpenCv;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using System.Linq;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public sealed class XrayMask
    {
        /// <summary>
        /// Unpacked form of the current raw data; it is replaced or cleared on every write, and the
        /// collector may discard it at any time.
        /// </summary>
        private System.WeakReference<BitArray2D> _decompressedMaskCache = null;
        /// <summary>
        /// Guards writes, the decompression path and the raw bulk read; a read that hits the cache
        /// takes no lock.
        /// </summary>
        private readonly object _lockObject = new object();
        /// <summary>
        /// This can be huge and we don't want the context building it for us for each measured point every time. We also
        /// don't work on it here to manage state. Comrpessed and decompressed masks are not to scale and the sizes
        /// for mask decompression come from the boudns of the measured representing it.
        /// </summary>
        private readonly ICompressedXrayMaskSource _maskSource;

        public XrayMask(ICompressedXrayMaskSource maskSource)
        {
            _maskSource = maskSource;
        }

        /// <summary>
        /// Follows the source's region bounds, not the length of the stored bytes.
        /// </summary>
        public Size GetMaskSize()
        {
            return Models.XrayMaskFactory.GetExpectedMaskSize(_maskSource.RepresentedRegion);
        }

        /// <summary>
        /// Returns the compressed bytes exactly as the source holds them, without decompressing.
        /// </summary>
        [Obsolete]
        public byte[] GetRawMaskDataForBulkInsertAndYouShouldNotUseThisElsewhereWithoutCarefullyThinkingAboutItNumNuts()
        {
            lock (_lockObject)
            {
                return _maskSource._rawMaskData;
            }
        }
        public byte[,,] RepresentedRegionMask
        {
            get
            {
                // No stored data means no mask; InsideMask and IsPointInMask then count every
                // point as inside.
                if (_maskSource._rawMaskData == null) 
                {
                    return null;
                }
                else {
                    
                    // If the target was collected, TryGetTarget fails and the mask is decompressed
                    // again.
                    if ((_decompressedMaskCache != null) && (_decompressedMaskCache.TryGetTarget(out var decompressedMask)))
                    {
                        return decompressedMask.AsOpenCvMask;
                    }
                    else
                    {
                        lock (_lockObject)
                        {
                            // The callback puts the freshly unpacked bit array into the cache so
                            // later reads skip decompression.
                            return XrayMaskFactory.DecompressMaskAsOpenCvMask(_maskSource._rawMaskData, _maskSource.RepresentedRegion, (o) => _decompressedMaskCache = new WeakReference<BitArray2D>(o));
                        }
                    }
                }
            }
            set
            {
                lock (_lockObject)
                {
                    if (value == null)
                    {
                        _maskSource._rawMaskData = null;
                        _decompressedMaskCache = null;
                    }
                    else
                    {
                        value.DimensionsAsWidthHeightBands(out var sourceWidth, out var sourceHeight, out var bands);
                        // An array that is zero in every dimension is treated like null.
                        if ((sourceHeight != 0) || (sourceWidth != 0) || (bands != 0))
                        {                            
                            if (bands != 1)
                            {
                                throw new ArgumentOutOfRangeException("This must be a 1 banded array");
                            }

                            // A mask with no zero entries adds no restriction, so nothing is
                            // stored: a 3x3 array of 255s reads back as null, not as that array.
                            var everyPointEnabled = value.AsEnumerable().All(b => b != 0);
                            if (everyPointEnabled)
                            {
                                _maskSource._rawMaskData = null;
                                _decompressedMaskCache = null;
                            }
                            else
                            {
                                // A mismatched array is extended to the region size, and its
                                // dimensions are re-read so the checks below test the extended
                                // array.
                                var desiredSize = this.GetMaskSize();
                                if (desiredSize.Height != sourceHeight || desiredSize.Width != sourceWidth)
                                {
                                    value = value.ExtendArraySizeForEmguSize(_maskSource.RepresentedRegion.Size, 4);
                                    sourceHeight = value.GetLength(0);
                                    sourceWidth = value.GetLength(1);
                                }

                                if (desiredSize.Height != sourceHeight)
                                {
                                    throw new ArgumentOutOfRangeException($"The height of the mask {sourceHeight} does not match the height of the bounds {desiredSize.Height} - computed from the height of the regoin bounds {_maskSource.RepresentedRegion.Height}");
                                }
                                if (desiredSize.Width != sourceWidth)
                                {
                                    throw new ArgumentOutOfRangeException($"The width of the mask {sourceWidth} does not match the width of the bounds {desiredSize.Width} - computed from the width of the regoin bounds {_maskSource.RepresentedRegion.Width}");
                                }

                                // Each nonzero byte becomes a set bit, and the bits are packed
                                // into bytes and compressed before being handed to the source.
                                var maskEntriesAsBool = value.ConvertMask3DarrayTo1DBoolArray();
                                var maskArray2d_bool = new BitArray2D(this.GetMaskSize(), maskEntriesAsBool);
                                var maskData = maskArray2d_bool.AsBitArray.CopyToByteArray();
                                var maskDataStreamCompressed = XrayMaskFactory.Lz4Compressor.Compress(maskData).GetBuffer();
                                
                                _maskSource._rawMaskData = maskDataStreamCompressed;
                                // Caching the bit array just built lets an immediate read skip
                                // decompressing what was just compressed.
                                _decompressedMaskCache = new WeakReference<BitArray2D>(maskArray2d_bool);
                            }
                        }
                        else
                        {
                            _maskSource._rawMaskData = null;
                            _decompressedMaskCache = null;
                        }
                    }
                }
            }
        }
    }
}
