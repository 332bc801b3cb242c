/*
 * Widens int sequences to long arrays and does bulk arithmetic on long arrays. It can total one
 * array, or add or subtract a second array of equal length into the first, element by element and
 * in place. The three arithmetic methods share one scheme. They pin the arrays and take the
 * leftover elements that don't fill a whole batch one at a time. Then they move through the rest
 * in fixed-size, hand-unrolled batches by raw pointer. The methods share no state and may be
 * called in any order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Welteren.Utils.Common.ArrayHelpers
{
    /// <summary>
    /// Stateless extension methods. All arithmetic is on long, so int data must go through
    /// AsLongArray before the long[] methods can take it.
    /// </summary>
    public static class IntArrayExtensions
    {
        /// <summary>
        /// Copies each int of the sequence into a new long array in enumeration order. Widening is
        /// lossless, so every value keeps its sign and magnitude. Null in gives null out, and an
        /// empty sequence gives an empty array.
        /// </summary>
        public static long[] AsLongArray(this IEnumerable<int> data)
        {
            if (data == null)
            {
                return null;
            }

            // Select is lazy, so the sequence is enumerated once, by ToArray, which also fixes the
            // result's length.
            return data.Select(i => (long)i).ToArray();
        }

        /// <summary>
        /// Returns the total of all elements, or 0 for a null or empty array. The code does no
        /// overflow check, so in the default unchecked context a total past long.MaxValue wraps
        /// around rather than throwing. The result equals a plain loop's; only the traversal is
        /// split into a remainder part and batches.
        /// </summary>
        public static unsafe long FastSum(this long[] data)
        {
            if (data == null)
            {
                return 0;
            }

            var accumulator = 0L;
            var length = data.Length;

            // Must stay a power of two, because the remainder below is found with length &
            // (batchSize - 1), which equals length % batchSize only then. The unrolled body must
            // also read exactly 32 entries. Example: length 70 gives 70 & 31 = 6, so indices 0 to
            // 5 are summed singly and the batches start at 6 and 38, covering 6 to 69.
            const int batchSize = 32;
            // Pins the array so the garbage collector can't move it while d is in use. Pointer
            // reads have no bounds checks, so staying inside the array rests on the loop limits
            // alone.
            fixed (long* d = data)
            {
                // Declared outside both loops so the batch loop resumes exactly where the
                // remainder loop stopped.
                int i;

                //Sum the "extra" entries (that arne't a multiple of the batch size)
                for (i = 0; i < (length & (batchSize - 1)); i++)
                {
                    accumulator += d[i];
                }

                //Sum the rest
                for (; i < length; i+=batchSize)
                {
                    // After the remainder, length - i is always a multiple of 32, so batch[0] to
                    // batch[31] stay inside the array. If the remainder step were skipped, the
                    // last batch would read past the end.
                    var batch = d + i;
                    accumulator += batch[0];
                    accumulator += batch[1];
                    accumulator += batch[2];
                    accumulator += batch[3];
                    accumulator += batch[4];
                    accumulator += batch[5];
                    accumulator += batch[6];
                    accumulator += batch[7];
                    accumulator += batch[8];
                    accumulator += batch[9];
                    accumulator += batch[10];
                    accumulator += batch[11];
                    accumulator += batch[12];
                    accumulator += batch[13];
                    accumulator += batch[14];
                    accumulator += batch[15];
                    accumulator += batch[16];
                    accumulator += batch[17];
                    accumulator += batch[18];
                    accumulator += batch[19];
                    accumulator += batch[20];
                    accumulator += batch[21];
                    accumulator += batch[22];
                    accumulator += batch[23];
                    accumulator += batch[24];
                    accumulator += batch[25];
                    accumulator += batch[26];
                    accumulator += batch[27];
                    accumulator += batch[28];
                    accumulator += batch[29];
                    accumulator += batch[30];
                    accumulator += batch[31];
                }
            }

            return accumulator;
        }

        /// <summary>
        /// Adds arrayToAdd into accumulator position by position, overwriting accumulator in place;
        /// arrayToAdd is only read and nothing is returned. Both arrays must be non-null and of
        /// equal length, or a NotSupportedException is thrown before any element changes. Passing
        /// the same array twice doubles every element. As with FastSum, the code does not check
        /// sums past the long range.
        /// </summary>
        public static unsafe void ElementWiseAdd(this long[] accumulator, long[] arrayToAdd)
        {
            if (accumulator == null || arrayToAdd == null)
            {
                throw new global::System.NotSupportedException("Only arrays that aren't nullmay be added together");
            }

            var length = accumulator.Length;
            // This length check is what keeps the unchecked pointer reads and writes below inside
            // both arrays; a shorter arrayToAdd would be read past its end. Two empty arrays pass
            // and leave nothing to do.
            if (length != arrayToAdd.Length)
            {
                throw new global::System.NotSupportedException("Only arrays with the same properties may be added together");
            }

            // The number of unrolled statements below must equal this value, 128, or elements are
            // skipped or overrun. Example: length 300 gives 300 % 128 = 44, so indices 0 to 43 are
            // added singly and batches start at 44 and 172, reaching 299. A length under 128 is
            // handled entirely by the first loop.
            const int batchSize = 128;
            // Pins both arrays at once so neither can move while acc and arr point into them.
            fixed (long* acc = accumulator, arr = arrayToAdd)
            {
                int i;
                //Sum the "extra" entries (that arne't a multiple of the batch size)
                for (i = 0; i < length%batchSize; i++)
                {
                    acc[i] += arr[i];
                }

                //Sum the rest
                for (; i < length; i += batchSize)
                {
                    // Each pass handles indices i to i + 127, which is in bounds only because the
                    // remainder loop left a multiple of 128 elements.
                    acc[i] += arr[i];
                    acc[i + 1] += arr[i + 1];
                    acc[i + 2] += arr[i + 2];
                    acc[i + 3] += arr[i + 3];
                    acc[i + 4] += arr[i + 4];
                    acc[i + 5] += arr[i + 5];
                    acc[i + 6] += arr[i + 6];
                    acc[i + 7] += arr[i + 7];
                    acc[i + 8] += arr[i + 8];
                    acc[i + 9] += arr[i + 9];
                    acc[i + 10] += arr[i + 10];
                    acc[i + 11] += arr[i + 11];
                    acc[i + 12] += arr[i + 12];
                    acc[i + 13] += arr[i + 13];
                    acc[i + 14] += arr[i + 14];
                    acc[i + 15] += arr[i + 15];
                    acc[i + 16] += arr[i + 16];
                    acc[i + 17] += arr[i + 17];
                    acc[i + 18] += arr[i + 18];
                    acc[i + 19] += arr[i + 19];
                    acc[i + 20] += arr[i + 20];
                    acc[i + 21] += arr[i + 21];
                    acc[i + 22] += arr[i + 22];
                    acc[i + 23] += arr[i + 23];
                    acc[i + 24] += arr[i + 24];
                    acc[i + 25] += arr[i + 25];
                    acc[i + 26] += arr[i + 26];
                    acc[i + 27] += arr[i + 27];
                    acc[i + 28] += arr[i + 28];
                    acc[i + 29] += arr[i + 29];
                    acc[i + 30] += arr[i + 30];
                    acc[i + 31] += arr[i + 31];
                    acc[i + 32] += arr[i + 32];
                    acc[i + 33] += arr[i + 33];
                    acc[i + 34] += arr[i + 34];
                    acc[i + 35] += arr[i + 35];
                    acc[i + 36] += arr[i + 36];
                    acc[i + 37] += arr[i + 37];
                    acc[i + 38] += arr[i + 38];
                    acc[i + 39] += arr[i + 39];
                    acc[i + 40] += arr[i + 40];
                    acc[i + 41] += arr[i + 41];
                    acc[i + 42] += arr[i + 42];
                    acc[i + 43] += arr[i + 43];
                    acc[i + 44] += arr[i + 44];
                    acc[i + 45] += arr[i + 45];
                    acc[i + 46] += arr[i + 46];
                    acc[i + 47] += arr[i + 47];
                    acc[i + 48] += arr[i + 48];
                    acc[i + 49] += arr[i + 49];
                    acc[i + 50] += arr[i + 50];
                    acc[i + 51] += arr[i + 51];
                    acc[i + 52] += arr[i + 52];
                    acc[i + 53] += arr[i + 53];
                    acc[i + 54] += arr[i + 54];
                    acc[i + 55] += arr[i + 55];
                    acc[i + 56] += arr[i + 56];
                    acc[i + 57] += arr[i + 57];
                    acc[i + 58] += arr[i + 58];
                    acc[i + 59] += arr[i + 59];
                    acc[i + 60] += arr[i + 60];
                    acc[i + 61] += arr[i + 61];
                    acc[i + 62] += arr[i + 62];
                    acc[i + 63] += arr[i + 63];
                    acc[i + 64] += arr[i + 64];
                    acc[i + 65] += arr[i + 65];
                    acc[i + 66] += arr[i + 66];
                    acc[i + 67] += arr[i + 67];
                    acc[i + 68] += arr[i + 68];
                    acc[i + 69] += arr[i + 69];
                    acc[i + 70] += arr[i + 70];
                    acc[i + 71] += arr[i + 71];
                    acc[i + 72] += arr[i + 72];
                    acc[i + 73] += arr[i + 73];
                    acc[i + 74] += arr[i + 74];
                    acc[i + 75] += arr[i + 75];
                    acc[i + 76] += arr[i + 76];
                    acc[i + 77] += arr[i + 77];
                    acc[i + 78] += arr[i + 78];
                    acc[i + 79] += arr[i + 79];
                    acc[i + 80] += arr[i + 80];
                    acc[i + 81] += arr[i + 81];
                    acc[i + 82] += arr[i + 82];
                    acc[i + 83] += arr[i + 83];
                    acc[i + 84] += arr[i + 84];
                    acc[i + 85] += arr[i + 85];
                    acc[i + 86] += arr[i + 86];
                    acc[i + 87] += arr[i + 87];
                    acc[i + 88] += arr[i + 88];
                    acc[i + 89] += arr[i + 89];
                    acc[i + 90] += arr[i + 90];
                    acc[i + 91] += arr[i + 91];
                    acc[i + 92] += arr[i + 92];
                    acc[i + 93] += arr[i + 93];
                    acc[i + 94] += arr[i + 94];
                    acc[i + 95] += arr[i + 95];
                    acc[i + 96] += arr[i + 96];
                    acc[i + 97] += arr[i + 97];
                    acc[i + 98] += arr[i + 98];
                    acc[i + 99] += arr[i + 99];
                    acc[i + 100] += arr[i + 100];
                    acc[i + 101] += arr[i + 101];
                    acc[i + 102] += arr[i + 102];
                    acc[i + 103] += arr[i + 103];
                    acc[i + 104] += arr[i + 104];
                    acc[i + 105] += arr[i + 105];
                    acc[i + 106] += arr[i + 106];
                    acc[i + 107] += arr[i + 107];
                    acc[i + 108] += arr[i + 108];
                    acc[i + 109] += arr[i + 109];
                    acc[i + 110] += arr[i + 110];
                    acc[i + 111] += arr[i + 111];
                    acc[i + 112] += arr[i + 112];
                    acc[i + 113] += arr[i + 113];
                    acc[i + 114] += arr[i + 114];
                    acc[i + 115] += arr[i + 115];
                    acc[i + 116] += arr[i + 116];
                    acc[i + 117] += arr[i + 117];
                    acc[i + 118] += arr[i + 118];
                    acc[i + 119] += arr[i + 119];
                    acc[i + 120] += arr[i + 120];
                    acc[i + 121] += arr[i + 121];
                    acc[i + 122] += arr[i + 122];
                    acc[i + 123] += arr[i + 123];
                    acc[i + 124] += arr[i + 124];
                    acc[i + 125] += arr[i + 125];
                    acc[i + 126] += arr[i + 126];
                    acc[i + 127] += arr[i + 127];
                }
            }
        }

        /// <summary>
        /// Works like ElementWiseAdd but subtracts: accumulator[k] becomes accumulator[k] -
        /// arrayToSubtract[k] for every k, in place. The preconditions and exceptions are the same,
        /// so both arrays must be non-null and of equal length. Passing the same array for both
        /// sets every element to 0. In the default unchecked context, calling ElementWiseAdd and
        /// then this method with the same second array restores the first, since long wraparound
        /// undoes itself.
        /// </summary>
        public static unsafe void ElementWiseSubtract(this long[] accumulator, long[] arrayToSubtract)
        {
            // Both checks run before pinning, so a failed call leaves accumulator unchanged.
            if (accumulator == null || arrayToSubtract == null)
            {
                throw new global::System.NotSupportedException("Only arrays that aren't nullmay be added together");
            }

            var length = accumulator.Length;
            if (length != arrayToSubtract.Length)
            {
                throw new global::System.NotSupportedException("Only arrays with the same properties may be added together");
            }

            // Uses the same remainder-then-batch scheme as ElementWiseAdd. This value must equal
            // the 128 unrolled statements below, or elements are skipped or overrun.
            const int batchSize = 128;
            fixed (long* acc = accumulator, arr = arrayToSubtract)
            {
                int i;
                //Subtract the "extra" entries (that arne't a multiple of the batch size)
                for (i = 0; i < length % batchSize; i++)
                {
                    acc[i] -= arr[i];
                }

                //Subtract the rest
                for (; i < length; i += batchSize)
                {
                    // Covers indices i to i + 127, relying on the remainder loop having left a
                    // multiple of 128.
                    acc[i] -= arr[i];
                    acc[i + 1] -= arr[i + 1];
                    acc[i + 2] -= arr[i + 2];
                    acc[i + 3] -= arr[i + 3];
                    acc[i + 4] -= arr[i + 4];
                    acc[i + 5] -= arr[i + 5];
                    acc[i + 6] -= arr[i + 6];
                    acc[i + 7] -= arr[i + 7];
                    acc[i + 8] -= arr[i + 8];
                    acc[i + 9] -= arr[i + 9];
                    acc[i + 10] -= arr[i + 10];
                    acc[i + 11] -= arr[i + 11];
                    acc[i + 12] -= arr[i + 12];
                    acc[i + 13] -= arr[i + 13];
                    acc[i + 14] -= arr[i + 14];
                    acc[i + 15] -= arr[i + 15];
                    acc[i + 16] -= arr[i + 16];
                    acc[i + 17] -= arr[i + 17];
                    acc[i + 18] -= arr[i + 18];
                    acc[i + 19] -= arr[i + 19];
                    acc[i + 20] -= arr[i + 20];
                    acc[i + 21] -= arr[i + 21];
                    acc[i + 22] -= arr[i + 22];
                    acc[i + 23] -= arr[i + 23];
                    acc[i + 24] -= arr[i + 24];
                    acc[i + 25] -= arr[i + 25];
                    acc[i + 26] -= arr[i + 26];
                    acc[i + 27] -= arr[i + 27];
                    acc[i + 28] -= arr[i + 28];
                    acc[i + 29] -= arr[i + 29];
                    acc[i + 30] -= arr[i + 30];
                    acc[i + 31] -= arr[i + 31];
                    acc[i + 32] -= arr[i + 32];
                    acc[i + 33] -= arr[i + 33];
                    acc[i + 34] -= arr[i + 34];
                    acc[i + 35] -= arr[i + 35];
                    acc[i + 36] -= arr[i + 36];
                    acc[i + 37] -= arr[i + 37];
                    acc[i + 38] -= arr[i + 38];
                    acc[i + 39] -= arr[i + 39];
                    acc[i + 40] -= arr[i + 40];
                    acc[i + 41] -= arr[i + 41];
                    acc[i + 42] -= arr[i + 42];
                    acc[i + 43] -= arr[i + 43];
                    acc[i + 44] -= arr[i + 44];
                    acc[i + 45] -= arr[i + 45];
                    acc[i + 46] -= arr[i + 46];
                    acc[i + 47] -= arr[i + 47];
                    acc[i + 48] -= arr[i + 48];
                    acc[i + 49] -= arr[i + 49];
                    acc[i + 50] -= arr[i + 50];
                    acc[i + 51] -= arr[i + 51];
                    acc[i + 52] -= arr[i + 52];
                    acc[i + 53] -= arr[i + 53];
                    acc[i + 54] -= arr[i + 54];
                    acc[i + 55] -= arr[i + 55];
                    acc[i + 56] -= arr[i + 56];
                    acc[i + 57] -= arr[i + 57];
                    acc[i + 58] -= arr[i + 58];
                    acc[i + 59] -= arr[i + 59];
                    acc[i + 60] -= arr[i + 60];
                    acc[i + 61] -= arr[i + 61];
                    acc[i + 62] -= arr[i + 62];
                    acc[i + 63] -= arr[i + 63];
                    acc[i + 64] -= arr[i + 64];
                    acc[i + 65] -= arr[i + 65];
                    acc[i + 66] -= arr[i + 66];
                    acc[i + 67] -= arr[i + 67];
                    acc[i + 68] -= arr[i + 68];
                    acc[i + 69] -= arr[i + 69];
                    acc[i + 70] -= arr[i + 70];
                    acc[i + 71] -= arr[i + 71];
                    acc[i + 72] -= arr[i + 72];
                    acc[i + 73] -= arr[i + 73];
                    acc[i + 74] -= arr[i + 74];
                    acc[i + 75] -= arr[i + 75];
                    acc[i + 76] -= arr[i + 76];
                    acc[i + 77] -= arr[i + 77];
                    acc[i + 78] -= arr[i + 78];
                    acc[i + 79] -= arr[i + 79];
                    acc[i + 80] -= arr[i + 80];
                    acc[i + 81] -= arr[i + 81];
                    acc[i + 82] -= arr[i + 82];
                    acc[i + 83] -= arr[i + 83];
                    acc[i + 84] -= arr[i + 84];
                    acc[i + 85] -= arr[i + 85];
                    acc[i + 86] -= arr[i + 86];
                    acc[i + 87] -= arr[i + 87];
                    acc[i + 88] -= arr[i + 88];
                    acc[i + 89] -= arr[i + 89];
                    acc[i + 90] -= arr[i + 90];
                    acc[i + 91] -= arr[i + 91];
                    acc[i + 92] -= arr[i + 92];
                    acc[i + 93] -= arr[i + 93];
                    acc[i + 94] -= arr[i + 94];
                    acc[i + 95] -= arr[i + 95];
                    acc[i + 96] -= arr[i + 96];
                    acc[i + 97] -= arr[i + 97];
                    acc[i + 98] -= arr[i + 98];
                    acc[i + 99] -= arr[i + 99];
                    acc[i + 100] -= arr[i + 100];
                    acc[i + 101] -= arr[i + 101];
                    acc[i + 102] -= arr[i + 102];
                    acc[i + 103] -= arr[i + 103];
                    acc[i + 104] -= arr[i + 104];
                    acc[i + 105] -= arr[i + 105];
                    acc[i + 106] -= arr[i + 106];
                    acc[i + 107] -= arr[i + 107];
                    acc[i + 108] -= arr[i + 108];
                    acc[i + 109] -= arr[i + 109];
                    acc[i + 110] -= arr[i + 110];
                    acc[i + 111] -= arr[i + 111];
                    acc[i + 112] -= arr[i + 112];
                    acc[i + 113] -= arr[i + 113];
                    acc[i + 114] -= arr[i + 114];
                    acc[i + 115] -= arr[i + 115];
                    acc[i + 116] -= arr[i + 116];
                    acc[i + 117] -= arr[i + 117];
                    acc[i + 118] -= arr[i + 118];
                    acc[i + 119] -= arr[i + 119];
                    acc[i + 120] -= arr[i + 120];
                    acc[i + 121] -= arr[i + 121];
                    acc[i + 122] -= arr[i + 122];
                    acc[i + 123] -= arr[i + 123];
                    acc[i + 124] -= arr[i + 124];
                    acc[i + 125] -= arr[i + 125];
                    acc[i + 126] -= arr[i + 126];
                    acc[i + 127] -= arr[i + 127];
                }
            }
        }
    }
}
