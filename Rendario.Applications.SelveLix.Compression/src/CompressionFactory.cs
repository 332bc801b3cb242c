using System.Collections.Generic;
using System.Linq;

namespace Rendario.Applications.SelveLix.Compression
{
    public class CompressionFactory
    {
        /// <summary>
        /// Use auto compression mode
        /// When enabled - all compressors are used for compressing the data and then 
        /// the shortest is returned. 
        /// Each compressor sees as input the same input data
        /// The CompressionMode specified in the CompressorList is used to roundtrip the data. This mode is not sent as any message prefix overhead
        /// as the compressor that returns the smallest result can always be used for later decompression
        /// </summary>
        public HashSet<CompressionMode> AutoCompressionModes { get; } = new HashSet<CompressionMode>
        {
            CompressionMode.Uncompressed,
            CompressionMode.Zstd,
            CompressionMode.LZ4
        };

        private static readonly CompressionFactory _defaultInstance = new CompressionFactory();


        /// <summary>
        /// There is one shared engine per mode, keyed by Algorithm. ToDictionary throws if two
        /// engines report the same mode. The Zstd engine here keeps its default level of 3.
        /// </summary>
        private static readonly IReadOnlyDictionary<CompressionMode, ICompressor> compressionEngines =
            new ICompressor[]
            {
                new PassThroughCompressor(), new ZStdCompression(), new LZ4Compressor(),
                new DeprecatedCSharpCompressor()
            }.ToDictionary(o => o.Algorithm);

        /// <summary>
        /// The default instance for compression operations in this application
        /// </summary>
        public static CompressionFactory DefaultInstance => _defaultInstance;

        /// <summary>
        /// The static path uses an overhead of 0, and no selection between modes takes place.
        /// </summary>
        public static byte[] Compress(byte[] buffer, CompressionMode mode)
        {
            return CompressImpl(buffer, mode, 0).CompressedOutput.GetBuffer();
        }

        /// <summary>
        /// Will use all mode (except none) to compress the data as a message type
        /// </summary>
        /// <param name="mode">The suggested mode for compression based on compressability of the message</param>
        /// <returns></returns>
        public byte[] CompressWithAll(byte[] buffer, out CompressionMode mode, int headerOverhead = 4)
        {
            var compressionResults = new List<CompressionResult>();
            // Every enabled mode compresses the same input. If AutoCompressionModes is empty,
            // indexing the first result below throws.
            foreach (var compressionEngine in AutoCompressionModes)
            {
                compressionResults.Add(CompressImpl(buffer, compressionEngine, headerOverhead));
            }

            var minIndex = 0;
            var minLength = compressionResults[minIndex].TotalLength;

            for (int i = 1; i < compressionResults.Count; i++)
            {
                var l = compressionResults[i].TotalLength;
                // Strict less-than keeps the earlier result on a tie, in HashSet enumeration
                // order.
                if (l < minLength)
                {
                    minIndex = i;
                    minLength = l;
                }
            }


            // We now have the value that we will prefix with the message as it will inform the decompressor how to proceed
            var res = compressionResults[minIndex];
            // The mode is not written into the output, so the caller must keep it to pass to
            // DecompressData.
            mode = res.Mode;
            return res.CompressedOutput.GetBuffer();
        }

        /// <summary>
        /// Specialised message type
        /// similar to ByteBuffer but also allows overhead to be specified
        /// </summary>
        private struct CompressionResult
        {
            public CompressionMode Mode;
            public int Overhead;
            public byte[] Input;

            public ByteBufferOversized CompressedOutput;

            public int TotalLength => Overhead + CompressedOutput?.Length ?? 0;
        }

        private static CompressionResult CompressImpl(byte[] buffer, CompressionMode mode, int overhead)
        {
            // Uncompressed adds no header overhead. With the default of 4, 100 raw bytes beat a
            // 97-byte compressed result, because 97 + 4 = 101.
            return new CompressionResult
            {
                Mode = mode,
                Overhead = mode == CompressionMode.Uncompressed ? 0 : overhead,
                Input = buffer,
                CompressedOutput = compressionEngines[mode].Compress(buffer)
            };
        }

        public static byte[] DecompressData(byte[] buffer, CompressionMode mode)
        {
            // A mode with no registered engine makes the dictionary lookup throw
            // KeyNotFoundException.
            return compressionEngines[mode].Decompress(buffer).GetBuffer();
        }

        public CompressionFactory()
        {
        }
    }
}
