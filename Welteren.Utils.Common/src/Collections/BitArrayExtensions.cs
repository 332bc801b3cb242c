/*
 * Converts bit data between BitArray, packed bytes and flat bool arrays; the bool array is filled
 * column by column, the order BitArray2D expects.
 */
using System;
using System.Collections;

namespace Welteren.Utils.Common.Collections
{
    public static class BitArrayExtensions
    {
        public static byte[] CopyToByteArray(this BitArray bitarray)
        {
            // Rounds the bit count up to whole bytes: 10 bits need 2 bytes, and an empty BitArray
            // gives ((-1) >> 3) + 1 = 0 bytes.
            byte[] bytesarray = new byte[((bitarray.Length - 1) >> 3) + 1];
            bitarray.CopyTo(bytesarray, 0);
            return bytesarray;
        }


        public static bool[] ConvertMask3DarrayTo1DBoolArray(this byte[,,] openCvMaskArray)
        {
            if (openCvMaskArray.GetLength(2) != 1)
            {
                throw new NotSupportedException($"Expected to have a dimension of 1 for the 3rd array size but you had {openCvMaskArray.GetLength(2)}");
            }
            var ret = new bool[openCvMaskArray.GetLength(0) * openCvMaskArray.GetLength(1)];
            var count = 0;
            int width = openCvMaskArray.GetLength(1);
            int height = openCvMaskArray.GetLength(0);

            // Columns outer, rows inner, so each entry's index equals x * height + y; any byte
            // above 0 counts as set.
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    var val = openCvMaskArray[y, x, 0];
                    ret[count++] = val > 0;
                }
            }
            return ret;
        }
    }
}
