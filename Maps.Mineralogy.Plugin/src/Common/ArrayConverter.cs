namespace Maps.Mineralogy.Plugin.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Converts arrays of integers to bytes for storage in a database.
    /// </summary>
    public static class ArrayConverter
    {
        /// <summary>
        /// The number of bytes in an integer.
        /// </summary>
        private const int BytesPerInt = 4;

        /// <summary>
        /// Converts an array of ints into a serialized byte array.
        /// </summary>
        /// <param name="channelData">Channel data to convert.</param>
        /// <returns>Serialized byte array of the channel data.</returns>
        public static byte[] ConvertIntArrayToBytes(int[] channelData)
        {
            if (channelData == null)
            {
                throw new ArgumentNullException(nameof(channelData));
            }

            // Each int takes four bytes in the platform's byte order, so a 3-channel array becomes
            // 12 bytes.
            var result = new byte[channelData.Length * BytesPerInt];

            var resultIndex = 0;
            foreach (var channel in channelData)
            {
                BitConverter.GetBytes(channel).CopyTo(result, resultIndex);
                resultIndex += BytesPerInt;
            }

            return result;
        }

        /// <summary>
        /// Converts a long array into an integer array.
        /// </summary>
        /// <param name="longArray">A long array.</param>
        /// <returns>An integer array.</returns>
        public static int[] AsIntArray(IEnumerable<long> longArray)
        {
            // Each long is cast in an unchecked context, so values outside the int range wrap
            // rather than throw.
            return longArray.Select(o => (int)o).ToArray();
        }

        /// <summary>
        /// Converts a serialised byte array into a set of integers.
        /// </summary>
        /// <param name="rawByteArray">Serialised byte array.</param>
        /// <returns>An array of ints from the byte level.</returns>
        public static int[] ConvertByteArrayToInts(byte[] rawByteArray)
        {
            if (rawByteArray == null)
            {
                throw new ArgumentNullException(nameof(rawByteArray));
            }

            // A length that is not a multiple of four cannot come from ConvertIntArrayToBytes; 12
            // bytes give 3 ints.
            if (rawByteArray.Length % BytesPerInt != 0)
            {
                throw new ArgumentException("Unable to convert byte array to int array as it must have a length that is a multiple of 4");
            }

            var intArray = new int[rawByteArray.Length / BytesPerInt];
            for (var i = 0; i < intArray.Length; i++)
            {
                intArray[i] = BitConverter.ToInt32(rawByteArray, i * BytesPerInt);
            }

            return intArray;
        }
    }
}
