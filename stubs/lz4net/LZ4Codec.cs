// Stand-in for the lz4net package (not served): the two LZ4Codec members that 063 calls, handing the
// work on to K4os.Compression.LZ4. Wrapped buffers carry their own length header (LZ4Pickler format).
using System;
using K4os.Compression.LZ4;

namespace LZ4
{
    public static class LZ4Codec
    {
        /// <summary>Compresses inputLength bytes from inputOffset (clamped to the buffer's end) into a self-describing block.</summary>
        public static byte[] Wrap(byte[] inputBuffer, int inputOffset, int inputLength)
        {
            inputLength = Math.Min(inputLength, inputBuffer.Length - inputOffset);
            return LZ4Pickler.Pickle(inputBuffer, inputOffset, inputLength);
        }

        /// <summary>Decompresses a block written by <see cref="Wrap"/>, starting at inputOffset.</summary>
        public static byte[] Unwrap(byte[] inputBuffer, int inputOffset = 0)
        {
            return LZ4Pickler.Unpickle(inputBuffer, inputOffset, inputBuffer.Length - inputOffset);
        }
    }
}
