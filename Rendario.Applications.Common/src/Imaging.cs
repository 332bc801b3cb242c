using System;
using System.Drawing;

namespace Rendario.Imaging
{
    /// <summary>
    /// An image held in memory: width x height pixels of the given bit depth and encoding.
    /// </summary>
    public class RawImage : IDisposable
    {
        public enum Encoding
        {
            Unsigned,
            Signed,
            Float
        }

        public enum Access
        {
            Read,
            Write,
            ReadWrite
        }

        public class DescriptorData
        {
            public DescriptorData(int width, int height, int bits, Encoding encoding)
            {
                Width = width;
                Height = height;
                Bits = bits;
                Encoding = encoding;
            }

            public int Width { get; }
            public int Height { get; }
            public int Bits { get; }
            public Encoding Encoding { get; }
            public Size Size => new Size(Width, Height);
            public int StrideY => Width * ((Bits + 7) / 8);
        }

        public RawImage(DescriptorData descriptor, Access access)
        {
            Descriptor = descriptor;
            Data = new byte[descriptor.StrideY * descriptor.Height];
        }

        public RawImage(Size size, Encoding encoding, int bits, Access access)
            : this(new DescriptorData(size.Width, size.Height, bits, encoding), access)
        {
        }

        public DescriptorData Descriptor { get; }

        /// <summary>
        /// Pixel bytes, row after row, little-endian.
        /// </summary>
        public byte[] Data { get; }

        public object RawMetadata { get; set; }

        public RawImage Clone(Access access) => Clone();

        public RawImage Clone()
        {
            var clone = new RawImage(Descriptor, Access.ReadWrite) { RawMetadata = RawMetadata };
            Buffer.BlockCopy(Data, 0, clone.Data, 0, Data.Length);
            return clone;
        }

        public void Dispose()
        {
        }
    }

    public static class RawImageExtensions
    {
        /// <summary>
        /// A copy of the image, or null for no image.
        /// </summary>
        public static RawImage SafeClone(this RawImage image) => image?.Clone();
    }
}

namespace Rendario.Imaging
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Direct access to the pixel bytes of an image: they stay pinned until the access is disposed.
    /// </summary>
    public sealed class RawImageAccess<T> : IDisposable
    {
        private readonly RawImage image;
        private GCHandle handle;

        public RawImageAccess(RawImage image)
        {
            this.image = image;
            handle = GCHandle.Alloc(image.Data, GCHandleType.Pinned);
        }

        /// <summary>The address of the first byte of the row.</summary>
        public IntPtr Ptr(int row) => handle.AddrOfPinnedObject() + row * image.Descriptor.StrideY;

        /// <summary>The bytes are the image's own, so a write is seen at once; nothing is left to do.</summary>
        public void Invalidate()
        {
        }

        public void Dispose()
        {
            if (handle.IsAllocated) handle.Free();
        }
    }

    public static class RawImageAccessExtensions
    {
        public static RawImageAccess<T> GetReadAccess<T>(this RawImage image) => new RawImageAccess<T>(image);

        public static RawImageAccess<T> GetWriteAccess<T>(this RawImage image) => new RawImageAccess<T>(image);
    }

    /// <summary>
    /// Brings images of other depths to unsigned 16 bits: 8 bits are widened, wider or float values
    /// are clipped to 0 to 65535.
    /// </summary>
    public static class RawImageHelper
    {
        public static bool Is16Bits(RawImage image) => image.Descriptor.Bits == 16 && image.Descriptor.Encoding == RawImage.Encoding.Unsigned;

        public static void ConvertTo16BitsIfNeeded(ref RawImage image)
        {
            if (image == null || Is16Bits(image)) return;
            image = To16Bits(image);
        }

        public static RawImage To16Bits(RawImage image)
        {
            var d = image.Descriptor;
            var result = new RawImage(new RawImage.DescriptorData(d.Width, d.Height, 16, RawImage.Encoding.Unsigned), RawImage.Access.ReadWrite) { RawMetadata = image.RawMetadata };
            var count = d.Width * d.Height;
            for (var i = 0; i < count; i++)
            {
                double value;
                switch (d.Bits)
                {
                    case 8: value = d.Encoding == RawImage.Encoding.Signed ? (sbyte)image.Data[i] : image.Data[i]; break;
                    case 16: value = d.Encoding == RawImage.Encoding.Signed ? BitConverter.ToInt16(image.Data, i * 2) : BitConverter.ToUInt16(image.Data, i * 2); break;
                    case 32:
                        value = d.Encoding == RawImage.Encoding.Float ? BitConverter.ToSingle(image.Data, i * 4)
                            : d.Encoding == RawImage.Encoding.Signed ? BitConverter.ToInt32(image.Data, i * 4) : (double)BitConverter.ToUInt32(image.Data, i * 4);
                        break;
                    default: throw new NotSupportedException($"{d.Bits} bit images are not supported.");
                }
                var clipped = (ushort)Math.Max(0, Math.Min(ushort.MaxValue, Math.Round(value)));
                result.Data[i * 2] = (byte)clipped;
                result.Data[i * 2 + 1] = (byte)(clipped >> 8);
            }
            return result;
        }
    }

    public class RawImageUtilities
    {
        /// <summary>A 16-bit unsigned copy of an image of another depth; a 16-bit image as it is.</summary>
        public RawImage RecodeImage(RawImage image) => image == null || RawImageHelper.Is16Bits(image) ? image : RawImageHelper.To16Bits(image);
    }

    /// <summary>
    /// Writes an image as an uncompressed single-page grey-scale TIFF file.
    /// </summary>
    public static class ImageFileWriter
    {
        public static void Save(string fileName, RawImage image)
        {
            var d = image.Descriptor;
            using (var writer = new System.IO.BinaryWriter(System.IO.File.Create(fileName)))
            {
                const int entries = 9;
                var dataOffset = 8 + 2 + entries * 12 + 4;
                writer.Write((byte)'I'); writer.Write((byte)'I'); writer.Write((short)42); writer.Write(8);
                writer.Write((short)entries);
                void Entry(short tag, short type, int value) { writer.Write(tag); writer.Write(type); writer.Write(1); if (type == 3) { writer.Write((short)value); writer.Write((short)0); } else writer.Write(value); }
                Entry(256, 4, d.Width);
                Entry(257, 4, d.Height);
                Entry(258, 3, d.Bits);
                Entry(259, 3, 1);
                Entry(262, 3, 1);
                Entry(273, 4, dataOffset);
                Entry(278, 4, d.Height);
                Entry(279, 4, image.Data.Length);
                Entry(339, 3, d.Encoding == RawImage.Encoding.Float ? 3 : d.Encoding == RawImage.Encoding.Signed ? 2 : 1);
                writer.Write(0);
                writer.Write(image.Data);
            }
        }
    }
}
