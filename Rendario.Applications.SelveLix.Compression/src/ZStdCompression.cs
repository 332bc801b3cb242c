/*
 * Adapts ZstdNet to ICompressor, creating a fresh compressor or decompressor on each call and
 * disposing it afterwards, so no codec state is kept between calls.
 */
namespace Rendario.Applications.SelveLix.Compression
{
    public class ZStdCompression : ICompressor
    {

        public static int MaxCompressionLevel => ZstdNet.CompressionOptions.MaxCompressionLevel;
        public CompressionMode Algorithm => CompressionMode.Zstd;
        public ByteBufferOversized Compress(byte[] buffer)
        {
            // CompressionLevel is read on every call, so changing it affects only later
            // compressions.
            using (var compressor = new ZstdNet.Compressor(new ZstdNet.CompressionOptions(CompressionLevel)))
            {
                return new ByteBufferOversized(compressor.Wrap(buffer));
            }
        }

        public int CompressionLevel { get; set; } = ZstdNet.CompressionOptions.DefaultCompressionLevel;

        public ByteBufferOversized Decompress(byte[] buffer)
        {
            using (var decompressor = new ZstdNet.Decompressor())
            {
                // int.MaxValue as the size limit lets any decompressed length through.
                return new ByteBufferOversized(decompressor.Unwrap(buffer, int.MaxValue));
            }
        }
    }
}
