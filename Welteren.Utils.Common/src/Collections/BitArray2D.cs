/*
 * Stores a height-by-width grid of bits in one BitArray, laid out column by column so the cell at
 * row y, column x lives at index x * Height + y. The constructors accept a packed byte buffer, a
 * flat bool array in that same column order, or a single-band byte[,,] mask in which any nonzero
 * byte is a set bit. The indexer reads and writes through the shared offset, and AsOpenCvMask
 * turns the bits back into a 0/255 byte mask.
 */
using System;
using System.Collections;
using System.Drawing;
using Welteren.Utils.Common.ArrayHelpers;

namespace Welteren.Utils.Common.Collections
{
    /// <summary>
    /// Represents a 2D BitArray and probably also serves as an example for how to represent nD bitarrays
    /// </summary>
    public sealed class BitArray2D
    {
        public BitArray AsBitArray { get; }
        public int Height { get; }
        public int Width { get; }

        public BitArray2D(int height, int width)
            : this(height, width, (byte[])null)
        { }

        public BitArray2D(Size size, byte[] packedByteArrayStore)
            : this(size.Height, size.Width, packedByteArrayStore)
        { }

        public BitArray2D(Size size, bool[] packedByteArrayStore)
            : this(size.Height, size.Width, packedByteArrayStore)
        { }

        public BitArray2D(int height, int width, byte[] packedByteArrayStore)
        {
            if (height <= 0 || width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width), "The width and height must be greater than 0");
            }

            if (packedByteArrayStore == null)
            {
                AsBitArray = new BitArray(height * width);
            }
            else
            {
                // Bytes needed for height * width bits, rounded up: a 3 by 4 grid has 12 bits,
                // giving 1 + (11 >> 3) = 2 bytes.
                int expectedByteArrayLength = 1 + (((height * width) - 1) >> 3);
                if (packedByteArrayStore.Length != expectedByteArrayLength)
                {
                    throw new ArgumentException($"The length of the initial values should be {height * width} and you supplied {packedByteArrayStore.Length}", nameof(packedByteArrayStore));
                }
                // A BitArray built from bytes holds 8 bits per byte, so AsBitArray can be longer
                // than height * width; the 12-bit example gets 16 bits, and the trailing bits lie
                // past every in-range cell.
                AsBitArray = new BitArray(packedByteArrayStore);
            }

            Height = height;
            Width = width;
        }

        public BitArray2D(byte[,,] initialValues)
        {
            if (initialValues == null)
            {
                throw new ArgumentNullException(nameof(initialValues), "Cannot be null");
            }

            initialValues.DimensionsAsWidthHeightBands( out int width, out int height, out int band);

            if (band != 1)
            {
                throw new ArgumentOutOfRangeException(nameof(initialValues), "Only supports single banded 2D arrays to support openCV masks");
            }
            Height = height;
            Width = width;
            // Fills a flat buffer in column order through GetOffset so the bit layout matches the
            // other constructors and the indexer.
            bool[] arrayByteArrayStore = new bool[((width * height))];
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    var byteValue = initialValues[y,x,0];
                    var offset = GetOffset(y, x);
                    arrayByteArrayStore[offset] = byteValue != 0;
                }
            }
            AsBitArray = new BitArray(arrayByteArrayStore);

        }

        public BitArray2D(int height, int width, bool[] initialValues)
        {
            if (height <= 0 || width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width), "The width and height must be greater than 0");
            }

            if (initialValues == null)
            {
                AsBitArray = new BitArray((height * width));
            }
            else
            {
                // The bools are taken as already in column order, which is the order
                // ConvertMask3DarrayTo1DBoolArray produces.
                if (initialValues.Length != (height * width))
                {
                    throw new ArgumentException($"The length of the initial values should be {height * width} and you supplied {initialValues.Length}", nameof(initialValues));
                }
                AsBitArray = new BitArray(initialValues);
            }

            Height = height;
            Width = width;
        }

        private int GetOffset(int y, int x)
        {
            // Column-major offset: with Height 3, row 1 of column 2 maps to 2 * 3 + 1 = 7. The
            // arguments are not range-checked here.
            return (x * Height) + y;
        }

        /// <summary>
        /// Get or set the bit as a bool
        /// </summary>
        /// <param name="y">The row</param>
        /// <param name="x">The column</param>
        /// <returns>bool</returns>
        public bool this[int y, int x]
        {
            get { return AsBitArray[GetOffset(y, x)]; }
            set { AsBitArray[GetOffset(y, x)] = value; }
        }

        public byte[,,] AsOpenCvMask
        {
            get
            {
                // A fresh array on every read; unset bits stay 0 and set bits become 255, so edits
                // to the result do not touch the bits.
                var ret = new byte[Height, Width, 1];
                for (int x = 0; x < Width; x++)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        if (this[y, x])
                            ret[y, x, 0] = 255;
                    }
                }
                return ret;
            }
        }
    }
}
