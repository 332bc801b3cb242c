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
