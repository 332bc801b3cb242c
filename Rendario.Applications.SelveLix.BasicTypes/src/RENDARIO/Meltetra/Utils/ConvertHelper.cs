using Welteren.Utils.Common.Collections;

namespace Rendario.Meltetra.Utils
{
    public static class ConvertHelper
    {
        /// <summary>
        /// Converts a sequence of longs to an array of bytes.
        /// </summary>
        /// <param name="intArray"></param>
        public static byte[] GetByteArrayFromIntArray(System.Collections.Generic.IEnumerable<long> intArray)
        {
            // The sequence is enumerated twice, once to count and once to copy, so it must give
            // the same items both times.
            byte[] data = new byte[System.Linq.Enumerable.Count(intArray) * sizeof(long)];
            intArray.ForEachWithIndex((n, index) =>
            {
                // Each value takes 8 bytes in the platform's byte order from BitConverter.
                System.Array.Copy(System.BitConverter.GetBytes(n), 0, data, index * 8, 8);
            });
            return data;
        }
    }
}
