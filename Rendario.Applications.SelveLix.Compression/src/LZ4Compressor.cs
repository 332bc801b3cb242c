/*
 * Adapts the LZ4 codec's wrapped format to ICompressor, so the factory can select it by
 * CompressionMode.LZ4 and round-trip buffers.
 */
namespace Rendario.Applications.SelveLix.Compression
{
    /// <summary>
    /// LZ4 is the default compression in this library
    /// </summary>
    public class LZ4Compressor : ICompressor
    {
        public CompressionMode Algorithm => CompressionMode.LZ4;
        public ByteBufferOversized Compress(byte[] buffer)
        {
            // Offset 0 with int.MaxValue as the length asks Wrap for the whole input.
            return new ByteBufferOversized(LZ4.LZ4Codec.Wrap(buffer, 0, int.MaxValue));
        }

        public ByteBufferOversized Decompress(byte[] buffer)
        {
            return new ByteBufferOversized(LZ4.LZ4Codec.Unwrap(buffer, 0));
        }
    }
}
