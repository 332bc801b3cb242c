namespace Rendario.Applications.SelveLix.Compression
{
    /// <summary>
    /// When we need to write uncompressed data through
    /// </summary>
    public class PassThroughCompressor : ICompressor
    {
        public CompressionMode Algorithm => CompressionMode.Uncompressed;
        public ByteBufferOversized Compress(byte[] buffer)
        {
            // Both directions wrap the caller's array unchanged, and GetBuffer returns it without
            // copying, so the output is the input array itself.
            return new ByteBufferOversized(buffer);
        }

        public ByteBufferOversized Decompress(byte[] buffer)
        {
            return new ByteBufferOversized(buffer);
        }
    }
}
