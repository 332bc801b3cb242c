// Stand-in for the PhenomWorld.Net SDK's image file functions: Phenom TIFF files (grey pixels plus
// the acquisition state as XML in tag 34683) and the acquisition state on its own as XML.
using System;
using System.IO;
using BitMiracle.LibTiff.Classic;

namespace PhenomWorld.Net
{
    public static class PhenomImageIO
    {
        public const int MetadataTag = 34683;

        public static void SaveAsTiff(PhenomImage image, string path)
        {
            using (new MetadataTagExtender())
            using (var tiff = Tiff.Open(path, "w"))
            {
                var data = image.Image;
                int bits = data.Encoding == PixelType.Unsigned16BitInteger ? 16 : 8;
                tiff.SetField(TiffTag.IMAGEWIDTH, data.Width);
                tiff.SetField(TiffTag.IMAGELENGTH, data.Height);
                tiff.SetField(TiffTag.BITSPERSAMPLE, bits);
                tiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                tiff.SetField(TiffTag.ROWSPERSTRIP, data.Height);
                if (image.Metadata != null)
                    tiff.SetField((TiffTag)MetadataTag, image.Metadata.ToXml());
                var row = new byte[data.StrideY];
                for (int y = 0; y < data.Height; y++)
                {
                    Buffer.BlockCopy(data.Pixels, y * data.StrideY, row, 0, data.StrideY);
                    tiff.WriteScanline(row, y);
                }
            }
        }

        public static PhenomImage LoadPhenomImage(string path)
        {
            using (new MetadataTagExtender())
            using (var tiff = Tiff.Open(path, "r") ?? throw new IOException("Cannot open " + path))
            {
                int width = tiff.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
                int height = tiff.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
                int bits = tiff.GetField(TiffTag.BITSPERSAMPLE)?[0].ToInt() ?? 8;
                int stride = tiff.ScanlineSize();
                var bytes = new byte[stride * height];
                for (int y = 0; y < height; y++)
                    tiff.ReadScanline(bytes, y * stride, y, 0);
                Array pixels = bytes;
                if (bits == 16)
                {
                    var words = new ushort[width * height];
                    Buffer.BlockCopy(bytes, 0, words, 0, words.Length * 2);
                    pixels = words;
                }
                var state = ReadState(tiff);
                return new PhenomImage(new ImageData(width, height, bits == 16 ? PixelType.Unsigned16BitInteger : PixelType.Unsigned8BitInteger, pixels), state);
            }
        }

        /// <summary>The acquisition state of a Phenom TIFF, or of an XML file written by <see cref="SaveAsXml"/>.</summary>
        public static AcquisitionState LoadAcquisitionState(string path)
        {
            if (File.ReadAllText(path).TrimStart().StartsWith("<"))
                return AcquisitionState.FromXml(File.ReadAllText(path));
            using (new MetadataTagExtender())
            using (var tiff = Tiff.Open(path, "r") ?? throw new IOException("Cannot open " + path))
                return ReadState(tiff) ?? throw new InvalidDataException("No Phenom metadata in " + path);
        }

        public static void SaveAsXml(AcquisitionState state, string path) => File.WriteAllText(path, state.ToXml());

        private static AcquisitionState ReadState(Tiff tiff)
        {
            var field = tiff.GetField((TiffTag)MetadataTag);
            if (field == null || field.Length == 0)
                return null;
            var value = field.Length > 1 ? field[1] : field[0];
            string xml = value.Value is byte[] raw ? System.Text.Encoding.UTF8.GetString(raw).TrimEnd('\0') : value.ToString();
            return AcquisitionState.FromXml(xml);
        }

        internal static void Write(BinaryWriter writer, PhenomImage image)
        {
            var data = image.Image;
            writer.Write(data.Width);
            writer.Write(data.Height);
            writer.Write((int)data.Encoding);
            var bytes = new byte[data.StrideY * data.Height];
            Buffer.BlockCopy(data.Pixels, 0, bytes, 0, bytes.Length);
            writer.Write(bytes.Length);
            writer.Write(bytes);
            writer.Write(image.Metadata?.ToXml() ?? string.Empty);
        }

        internal static PhenomImage Read(BinaryReader reader)
        {
            int width = reader.ReadInt32(), height = reader.ReadInt32();
            var encoding = (PixelType)reader.ReadInt32();
            var bytes = reader.ReadBytes(reader.ReadInt32());
            Array pixels = bytes;
            if (encoding == PixelType.Unsigned16BitInteger)
            {
                var words = new ushort[width * height];
                Buffer.BlockCopy(bytes, 0, words, 0, bytes.Length);
                pixels = words;
            }
            string xml = reader.ReadString();
            return new PhenomImage(new ImageData(width, height, encoding, pixels), xml.Length > 0 ? AcquisitionState.FromXml(xml) : null);
        }

        /// <summary>Makes LibTiff know the metadata tag while it is alive.</summary>
        private sealed class MetadataTagExtender : IDisposable
        {
            private readonly Tiff.TiffExtendProc previous;

            public MetadataTagExtender()
            {
                previous = Tiff.SetTagExtender(Extend);
            }

            private void Extend(Tiff tiff)
            {
                tiff.MergeFieldInfo(new[] { new TiffFieldInfo((TiffTag)MetadataTag, -1, -1, TiffType.ASCII, FieldBit.Custom, true, false, "PhenomMetadata") }, 1);
                previous?.Invoke(tiff);
            }

            public void Dispose() => Tiff.SetTagExtender(previous);
        }
    }
}
