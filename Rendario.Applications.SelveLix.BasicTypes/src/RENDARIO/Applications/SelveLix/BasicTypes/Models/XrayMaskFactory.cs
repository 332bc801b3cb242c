using Rendario.Applications.SelveLix.Compression;
using Welteren.Utils.Common;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.EmguOpenCv;
using System;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    /// <summary>
    /// Helpers for packing and unpacking point masks as LZ4-compressed bit arrays sized by the
    /// byte-image rules for a region.
    /// </summary>
    public sealed class XrayMaskFactory { 
        public static byte[,,] DecompressMaskAsOpenCvMask(byte[] rawMaskData, Rectangle representedRegion, Action<BitArray2D> unpackedArrayCallback = null)
        {
            if (rawMaskData != null)
            {
                var maskData2d = DecompressRepresentedRegionMaskToBitArray(rawMaskData, representedRegion);
                if (unpackedArrayCallback != null) {
                    unpackedArrayCallback(maskData2d);
                }
                return maskData2d.AsOpenCvMask;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The maskSize rectangle is the point's region bounds, not a final size; the actual size
        /// is derived from it.
        /// </summary>
        public static byte[,,] DecompressRepresentedRegionMask(byte[] compressedRepresentedRegionMask, Rectangle maskSize) {
            return DecompressRepresentedRegionMaskToBitArray(compressedRepresentedRegionMask, maskSize).AsOpenCvMask;
        }

        /// <summary>
        /// One shared compressor serves all masks.
        /// </summary>
        public static LZ4Compressor Lz4Compressor { get; } = new LZ4Compressor();

        /// <summary>
        /// Decompresses an LZ4 compressed mask into a bit array sized by the expected mask size of the given bounds.
        /// </summary>
        /// <param name="compressedRepresentedRegionMask"></param>
        /// <param name="maskSize">
        /// The bounds of the measured point the mask was created for.
        /// </param>
        /// <returns></returns>
        private static BitArray2D DecompressRepresentedRegionMaskToBitArray(byte[] compressedRepresentedRegionMask, Rectangle maskSize)
        {
            var arr =  Lz4Compressor.Decompress(compressedRepresentedRegionMask).GetBuffer();
            // The unpacked bits are read at the expected size for these bounds, so the region must
            // match the one used when packing, or the rows shift.
            var maskIncludedPoints = new BitArray2D(XrayMaskFactory.GetExpectedMaskSize(maskSize), arr);
            return maskIncludedPoints;
        }

        /// <summary>
        /// Takes a measured point mask and clips it to the included areas of the given region.
        /// </summary>
        /// <param name="xrayRegion"></param>
        /// <param name="measuredPointGlobalBounds"></param>
        /// <param name="measuredPointMask"></param>
        /// <returns></returns>
        public static byte[,,] CreateRepresentedRegionMaskClippedByVisibleTiles(IImageRegion xrayRegion, Rectangle measuredPointGlobalBounds, byte[,,] measuredPointMask)
        {
            // Shortcut: with one included area of the same size, the mask is returned as it is,
            // unclipped, and is the same array instance.
            if ((measuredPointMask != null) && (xrayRegion.IncludedAreas.Count == 1) && (xrayRegion.Bounds.Size == measuredPointGlobalBounds.Size)) {
                return measuredPointMask;
            }

            // For each included area assess where it intersects with the current point.
            var regionMaskSize = EmguOpenCvConstants.GetImageSizeByteFromBounds(xrayRegion.Bounds);
            // Pixels outside every included area stay 0, so they are clipped away.
            var repRegionMask = new byte[regionMaskSize.Height, regionMaskSize.Width, 1];
            foreach (var localSegmentRegion in xrayRegion.IncludedAreas)
            {
                var maskBounds = localSegmentRegion.Bounds;
                for (int globalY = maskBounds.Top; globalY < maskBounds.Bottom; globalY++)
                {
                    // Included areas are in global coordinates; subtracting the region origin
                    // gives the row of the output array.
                    var localY = globalY - xrayRegion.Bounds.Top;
                    for (int globalX = maskBounds.Left; globalX < maskBounds.Right; globalX++)
                    {
                        var localX = globalX - xrayRegion.Bounds.Left;
                        var keepPixel = XrayMaskFactory.IsPointInMask(measuredPointGlobalBounds, measuredPointMask, globalX, globalY);
                        repRegionMask[localY, localX, 0] = keepPixel ? byte.MaxValue : (byte)0;
                    }
                }
            }

            return repRegionMask;
        }
   
        public static Size GetExpectedMaskSize(Rectangle regionBounds) {
            return EmguOpenCvConstants.GetImageSizeByteFromBounds(regionBounds);
        }

        private static bool IsPointInMask(Rectangle measuredPointGlobalBounds, byte[,,] measuredPointMask, int globalX, int globalY) {
            if (measuredPointMask == null)
            {
                return true; // all existing data kept as the mask isn't filered out.
            }
            else {
                var maskX = globalX - measuredPointGlobalBounds.X;
                var maskY = globalY - measuredPointGlobalBounds.Y;
                // A pixel outside the point's bounds indexes out of range here, so included areas
                // must lie within the point's mask.
                return measuredPointMask[maskY,maskX,0] != 0;
            }
        }
    }
}
