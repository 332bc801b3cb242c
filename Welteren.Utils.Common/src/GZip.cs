/*
 * Serializes an object to JSON through a GZip stream into a byte array, and reads such a byte
 * array back into an object of a given type.
 */
using System.IO;
using System.IO.Compression;
using Newtonsoft.Json;

namespace Welteren.Utils.Common
{
    public static class GZip
    {
        public static byte[] Zip<T>(this T obj)
        {
            using (var compressedStream = new MemoryStream())
            {
                using (var compressor = new GZipStream(compressedStream, CompressionLevel.Optimal))
                using (var writer = new StreamWriter(compressor))
                {
                    var serializer = new JsonSerializer();
                    serializer.Serialize(writer, obj);
                }
                // Runs after the writer and compressor are disposed, so the buffered text and the
                // GZip trailer are already written into the memory stream.
                return compressedStream.ToArray();
            }
        }

        /// <summary>
        /// Unlike Zip, this is a plain static method rather than an extension.
        /// </summary>
        public static T Unzip<T>(byte[] data) where T: class
        {
            using (var memoryStream = new MemoryStream(data))
            {
                using (var decompressor = new GZipStream(memoryStream, CompressionMode.Decompress))
                using (var reader = new StreamReader(decompressor))
                {
                    var serializer = new JsonSerializer();
                    return serializer.Deserialize(reader, typeof(T)) as T;
                }
            }
        }
    }
}
