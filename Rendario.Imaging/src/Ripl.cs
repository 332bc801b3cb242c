/*
 * Pixel arithmetic, conversion, statistics and a median filter over RawImage, plus a reader for
 * MRC files. Every operation works pixel by pixel through the static Get and Set helpers of RIPL,
 * which treat the image as a flat row-major array of width × height pixels. Get reads any stored
 * type as a double. Set writes a double back into the target's own type. So one loop serves every
 * pixel type, and a type conversion is simply a read from one image and a write to another.
 * ImageFileReader turns the header of a file into a RawImage descriptor and fills its data, which
 * the RIPL operations then take.
 */
using System;
using System.Drawing;
using System.IO;

namespace Rendario.Imaging
{
    /// <summary>
    /// Image processing on RawImage: pixel arithmetic, type conversion, statistics and filters.
    /// </summary>
    public sealed class RIPL : IDisposable
    {
        public RiplBasic Basic { get; } = new RiplBasic();
        public RiplConversions Conversions { get; } = new RiplConversions();
        public RiplStatistics Statistics { get; } = new RiplStatistics();
        public RiplFilters Filters { get; } = new RiplFilters();

        public void Dispose()
        {
        }

        internal static double Get(RawImage image, int index)
        {
            var d = image.Descriptor;
            // The bytes per pixel are rounded up from the bit depth. For example, 12 bits gives
            // (12 + 7) / 8 = 2 bytes, and pixel 10 then starts at byte 20.
            int bytes = (d.Bits + 7) / 8;
            int o = index * bytes;
            switch (d.Encoding)
            {
                case RawImage.Encoding.Float:
                    // A float pixel of 8 bytes is a double; any other float width is read as a
                    // single. BitConverter reads in the machine's byte order.
                    return bytes == 8 ? BitConverter.ToDouble(image.Data, o) : BitConverter.ToSingle(image.Data, o);
                case RawImage.Encoding.Signed:
                    return bytes == 1 ? (sbyte)image.Data[o] : bytes == 2 ? BitConverter.ToInt16(image.Data, o) : BitConverter.ToInt32(image.Data, o);
                // Unsigned is the fallthrough for every encoding other than Float and Signed.
                default:
                    return bytes == 1 ? image.Data[o] : bytes == 2 ? BitConverter.ToUInt16(image.Data, o) : BitConverter.ToUInt32(image.Data, o);
            }
        }

        internal static void Set(RawImage image, int index, double value)
        {
            var d = image.Descriptor;
            int bytes = (d.Bits + 7) / 8;
            int o = index * bytes;
            byte[] b;
            switch (d.Encoding)
            {
                case RawImage.Encoding.Float:
                    // Float targets take the value as it is, without clamping or rounding.
                    b = bytes == 8 ? BitConverter.GetBytes(value) : BitConverter.GetBytes((float)value);
                    break;
                case RawImage.Encoding.Signed:
                    b = bytes == 1 ? new[] { (byte)(sbyte)Clamp(value, sbyte.MinValue, sbyte.MaxValue) } : bytes == 2 ? BitConverter.GetBytes((short)Clamp(value, short.MinValue, short.MaxValue)) : BitConverter.GetBytes((int)Clamp(value, int.MinValue, int.MaxValue));
                    break;
                default:
                    b = bytes == 1 ? new[] { (byte)Clamp(value, 0, byte.MaxValue) } : bytes == 2 ? BitConverter.GetBytes((ushort)Clamp(value, 0, ushort.MaxValue)) : BitConverter.GetBytes((uint)Clamp(value, 0, uint.MaxValue));
                    break;
            }
            Buffer.BlockCopy(b, 0, image.Data, o, bytes);
        }

        /// <summary>
        /// Integer targets are clamped to their type's range and then rounded with Math.Round's
        /// default, which rounds halves to even. For example, 300.0 becomes 255 in a byte, and 2.5
        /// becomes 2.
        /// </summary>
        private static double Clamp(double value, double min, double max) => Math.Round(Math.Max(min, Math.Min(max, value)));

        internal static int Count(RawImage image) => image.Descriptor.Width * image.Descriptor.Height;
    }

    public sealed class RiplBasic
    {
        public void Add(RawImage source, double value, RawImage target)
        {
            // The loop runs over the source's pixel count, so the target needs at least as many
            // pixels. The target may be the source itself, because each pixel is read before it is
            // written.
            for (int i = 0; i < RIPL.Count(source); i++) RIPL.Set(target, i, RIPL.Get(source, i) + value);
        }

        public void Multiply(RawImage source, double value, RawImage target)
        {
            for (int i = 0; i < RIPL.Count(source); i++) RIPL.Set(target, i, RIPL.Get(source, i) * value);
        }

        /// <summary>
        /// Values below low become lowValue, values above high become highValue.
        /// </summary>
        public void Threshold(RawImage source, double low, double lowValue, double high, double highValue, RawImage target)
        {
            for (int i = 0; i < RIPL.Count(source); i++)
            {
                var v = RIPL.Get(source, i);
                // Values equal to low or high are kept. For example, with low 10 and high 20, a
                // pixel of 10 stays 10 and a pixel of 9 becomes lowValue.
                RIPL.Set(target, i, v < low ? lowValue : v > high ? highValue : v);
            }
        }
    }

    public sealed class RiplConversions
    {
        /// <summary>
        /// Writes the source pixels into the target in the target's type.
        /// </summary>
        public void Cast(RawImage target, RawImage source)
        {
            for (int i = 0; i < RIPL.Count(source); i++) RIPL.Set(target, i, RIPL.Get(source, i));
        }

        public RawImage Copy(RawImage source, Rectangle area)
        {
            var d = source.Descriptor;
            var copy = new RawImage(new RawImage.DescriptorData(area.Width, area.Height, d.Bits, d.Encoding), RawImage.Access.ReadWrite);
            for (int y = 0; y < area.Height; y++)
                for (int x = 0; x < area.Width; x++)
                    RIPL.Set(copy, y * area.Width + x, RIPL.Get(source, (area.Y + y) * d.Width + area.X + x));
            return copy;
        }
    }

    public sealed class RiplStatistics
    {
        public double Maximum(RawImage image)
        {
            // On an image with no pixels, the result stays double.MinValue.
            double max = double.MinValue;
            for (int i = 0; i < RIPL.Count(image); i++) max = Math.Max(max, RIPL.Get(image, i));
            return max;
        }
    }

    public sealed class RiplFilters
    {
        public RawImage Median(RawImage image, Size kernel)
        {
            var d = image.Descriptor;
            var result = new RawImage(d, RawImage.Access.ReadWrite);
            // The window is 2·rx+1 by 2·ry+1 pixels. For odd kernel sizes, this equals the kernel
            // and fits in values.
            int rx = kernel.Width / 2, ry = kernel.Height / 2;
            var values = new double[kernel.Width * kernel.Height];
            for (int y = 0; y < d.Height; y++)
                for (int x = 0; x < d.Width; x++)
                {
                    int n = 0;
                    for (int ky = -ry; ky <= ry; ky++)
                        for (int kx = -rx; kx <= rx; kx++)
                        {
                            // Near the border, neighbour coordinates are clamped to the edge, so
                            // edge pixels are counted more than once.
                            int sx = Math.Min(d.Width - 1, Math.Max(0, x + kx));
                            int sy = Math.Min(d.Height - 1, Math.Max(0, y + ky));
                            values[n++] = RIPL.Get(image, sy * d.Width + sx);
                        }
                    Array.Sort(values, 0, n);
                    // With a 3×3 kernel, n is 9 and index 4 is the middle of the nine sorted
                    // values.
                    RIPL.Set(result, y * d.Width + x, values[n / 2]);
                }
            return result;
        }
    }
}

namespace Rendario.Imaging.IO
{
    /// <summary>
    /// Reads image files: MRC (mode 0, 1, 2 or 6, first section).
    /// </summary>
    public static class ImageFileReader
    {
        public static RawImage Load(string fileName)
        {
            using (var reader = new BinaryReader(File.OpenRead(fileName)))
            {
                // The first four header words are the column count, the row count, the section
                // count and the data mode.
                int nx = reader.ReadInt32(), ny = reader.ReadInt32(), nz = reader.ReadInt32(), mode = reader.ReadInt32();
                reader.BaseStream.Seek(92, SeekOrigin.Begin);
                // The word at byte 92 is the size of the extended header. The pixel data starts
                // after the 1024-byte main header and this extended header.
                int extended = reader.ReadInt32();
                RawImage.DescriptorData descriptor;
                switch (mode)
                {
                    case 0: descriptor = new RawImage.DescriptorData(nx, ny, 8, RawImage.Encoding.Signed); break;
                    case 1: descriptor = new RawImage.DescriptorData(nx, ny, 16, RawImage.Encoding.Signed); break;
                    case 2: descriptor = new RawImage.DescriptorData(nx, ny, 32, RawImage.Encoding.Float); break;
                    case 6: descriptor = new RawImage.DescriptorData(nx, ny, 16, RawImage.Encoding.Unsigned); break;
                    default: throw new NotSupportedException($"MRC mode {mode} is not supported.");
                }
                reader.BaseStream.Seek(1024 + extended, SeekOrigin.Begin);
                var image = new RawImage(descriptor, RawImage.Access.ReadWrite);
                // Only nx × ny pixels are read, which is the first section.
                reader.Read(image.Data, 0, image.Data.Length);
                return image;
            }
        }
    }
}
