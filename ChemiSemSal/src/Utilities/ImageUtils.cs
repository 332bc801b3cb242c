/*
 * Converts raw pixel buffers between Gray8, Gray16 and Bgr24. Gray16 becomes Gray8 by keeping one
 * byte per pixel, and Bgr24 becomes Gray8 by a weighted luma sum. Conversions toward wider formats
 * pass through Gray8, so Bgr24 to Gray16 keeps only 8 bits of gray.
 */
using ChemiSemSal.EdsAnalysis.Interface;

namespace ChemiSemSal.Utilities
{
    internal static class ImageUtils
    {
        public static int GetBytesPerPixel(PixelFormat format)
        {
            switch (format)
            {
                case PixelFormat.Gray8: return 1;
                case PixelFormat.Gray16: return 2;
                case PixelFormat.Bgr24: return 3;
                default:
                    throw new System.ArgumentException($"Invalid image format {format}.");
            }
        }

        public static byte[] Convert(byte[] data, PixelFormat dataFormat, PixelFormat targetFormat)
        {
            if (dataFormat == targetFormat)
            {
                // Same-format input returns a copy, so the caller never shares the input buffer.
                return (byte[])data.Clone();
            }

            switch (dataFormat)
            {
                case PixelFormat.Gray8:
                    return ConvertGray8(data, targetFormat);
                case PixelFormat.Gray16:
                    return ConvertGray16(data, targetFormat);
                case PixelFormat.Bgr24:
                    return ConvertBgr24(data, targetFormat);
                default:
                    throw new System.ArgumentException($"Invalid image data format {dataFormat}.");
            }
        }

        private static byte[] ConvertGray8(byte[] data, PixelFormat targetFormat)
        {
            var bytesPerPixel = GetBytesPerPixel(targetFormat);
            var result = new byte[data.Length * bytesPerPixel];
            if (targetFormat == PixelFormat.Gray16)
            {
                // Each gray value goes into the second byte of its two-byte pixel, with zero in
                // the first, which reverses ConvertGray16. For example, 200 becomes the pair 0,
                // 200.
                for (int i = 0; i < data.Length; i++)
                {
                    result[2 * i] = 0x00;
                    result[2 * i + 1] = data[i];
                }
            }
            else if (targetFormat == PixelFormat.Bgr24)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    result[3 * i] = data[i];
                    result[3 * i + 1] = data[i];
                    result[3 * i + 2] = data[i];
                }
            }
            else
            {
                // A Gray8 target never reaches here through Convert, which copies same-format data
                // first, or through ConvertGray16, which returns early.
                throw new System.ArgumentException($"Invalid image tagret format {targetFormat}.");
            }

            return result;
        }

        private static byte[] ConvertGray16(byte[] data, PixelFormat targetFormat)
        {
            var newData = new byte[data.Length / 2];
            for (int i = 0; i < data.Length / 2; i++)
            {
                // Keeps the second byte of each pair and drops the first. An odd trailing byte is
                // ignored.
                newData[i] = data[2 * i + 1];
            }

            if (targetFormat == PixelFormat.Gray8)
            {
                return newData;
            }

            return ConvertGray8(newData, targetFormat);
        }

        private static byte[] ConvertBgr24(byte[] data, PixelFormat targetFormat)
        {
            switch (targetFormat)
            {
                case PixelFormat.Gray8:
                    return ConvertColorToGray8(data, isBgr: true);
                case PixelFormat.Gray16:
                    // The result passes through Gray8, so the first byte of each Gray16 pixel is
                    // always zero.
                    return ConvertGray8(ConvertColorToGray8(data, isBgr: true), targetFormat);
                default:
                    throw new System.ArgumentException($"Invalid image tagret format {targetFormat}.");
            }
        }

        private static byte[] ConvertColorToGray8(byte[] data, bool isBgr)
        {
            var result = new byte[data.Length / 3];
            // Bgr24 data stores blue first and red third in each pixel, so isBgr swaps the red and
            // blue offsets.
            int indexR = isBgr ? 2 : 0;
            int indexB = isBgr ? 0 : 2;
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = RgbToGray(data[3 * i + indexR], data[3 * i + 1], data[3 * i + indexB]);
            }

            return result;
        }

        private static byte RgbToGray(byte r, byte g, byte b)
        {
            // Uses ITU-R BT.601 luma weights, which sum to 1, so the result stays within 0 to 255.
            // For example, pure red 255 gives 76.245, rounded to 76.
            return (byte)System.Math.Round(0.299 * r + 0.587 * g + 0.114 * b);
        }
    }
}
