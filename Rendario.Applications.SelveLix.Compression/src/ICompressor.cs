using System;
using Welteren.Utils.Common.ArrayHelpers;

namespace Rendario.Applications.SelveLix.Compression
{
    /// <summary>
    /// So we can support larger data than the default byte[] allows
    /// We can later squeeze out some speed by using pools and avoiding copies
    /// </summary>
    public class ByteBufferOversized
    {
         private readonly byte[] _buffer;

        /// <summary>
        /// A null buffer maps to length 0 here, so the other constructor's null check throws
        /// ArgumentNullException instead of this call failing first.
        /// </summary>
        internal ByteBufferOversized(byte[] buffer) : this(buffer, buffer?.Length ?? 0)
        {
       
        }

        internal ByteBufferOversized(byte[] buffer, int length)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException(nameof(buffer), "Buffer cannot be null");
            }

            if (buffer.Length < length)
            {
                throw new ArgumentOutOfRangeException(nameof(buffer), "Buffer length cannot be shorter then actual length");
            }
            _buffer = buffer;
            Length = length;
        }

        /// <summary>
        /// The real length of the message
        /// </summary>
        public int Length { get; }

        public byte[] GetBuffer()
        {
            // When Length matches, the wrapped array itself is returned without a copy, so callers
            // share it with this instance.
            if (_buffer.Length == Length)
            {
                return _buffer;
            }
            // Otherwise a new array of exactly Length bytes is built and filled from the start of
            // the buffer.
            var result = new byte[Length];
            Array.Copy(_buffer, result, Length);
            return result;
        }
    }

    /// <summary>
    /// Library supports transparent processing of compressed data.
    /// More formats can be added and ways to automatically select them
    /// </summary>
    public enum CompressionMode
    {
        /// <summary>
        /// These are numeric codes that CompressWithAll reports to callers for later decompression,
        /// so existing numbers should keep their meaning.
        /// </summary>
        Uncompressed = 0,
        Zstd = 1,
        LZ4 = 2,
        Csharp = 3
    }
    public interface ICompressor
    {
        /// <summary>
        /// Which algorithm the compressor supports
        /// </summary>
        CompressionMode Algorithm { get; }

        /// <summary>
        /// Compress a byte array
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        ByteBufferOversized Compress(byte[] buffer);


        /// <summary>
        /// Decompress a byte array
        /// </summary>
        /// <param name="buffer">The byte array being decompressed</param>
        /// <returns></returns>
        ByteBufferOversized Decompress(byte[] buffer);
    }

    /// <summary>
    /// We need to support some legacy compression to allow simple re-streaming
    /// </summary>
    public class DeprecatedCSharpCompressor : ICompressor
    {
        public CompressionMode Algorithm => CompressionMode.Csharp;

        /// <summary>
        /// Compress always throws, so this mode can only be read, never written.
        /// </summary>
        [Obsolete]
        public ByteBufferOversized Compress(byte[] buffer)
        {
            throw new NotImplementedException(
                "There is no compressor for C serialized arrays - please use a real compressor. This is a decompression only for legacy data");
        }

        public ByteBufferOversized Decompress(byte[] buffer)
        {
            // The deserialized array is flattened row by row, giving rows times columns bytes; for
            // example, 3 by 4 gives 12. BlockCopy counts bytes, so the size matches only for
            // one-byte elements.
            var arr = buffer.DeserialseToMultiDimensionalArray();
            var result = new byte[arr.GetLength(0) * arr.GetLength(1)];
            Buffer.BlockCopy(arr, 0, result, 0, result.Length);
            return new ByteBufferOversized(result);
        }
    }
}
