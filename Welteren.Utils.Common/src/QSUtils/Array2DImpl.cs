/*
 * Wraps a T[,] behind IArray2D, treating the first dimension as Width (x) and the second as Height
 * (y).
 */
using System;
using System.Runtime.InteropServices;

namespace Welteren.Utils.Common.QSUtils
{
    /// <summary>
    /// Just a simple wrapper that implements the IArray2D interface to just wrap a standard T[x,y] array
    /// </summary>
    public class Array2DImpl<T> : IArray2D<T>
    {
        private readonly T[,] _innerArray;

        public Array2DImpl(T[,] existingArray)
        {
            // The given array is held rather than copied, so writes through the indexer appear in
            // the caller's array.
            _innerArray = existingArray ?? throw new ArgumentNullException("existingArray");
        }

        public Array2DImpl(int width, int height)
        {
            try
            {
                _innerArray = new T[width, height];
            }
            catch (OutOfMemoryException)
            {
                int sizeOfElementInBytes = Marshal.SizeOf(typeof(T));
                // Turns the requested size into megabytes for the message, e.g. 10000 x 10000
                // doubles gives 762.94 MB.
                double sizeHuman = (double)height * (double)width * (double)sizeOfElementInBytes / 1024.0 / 1024.0;

                throw new OutOfMemoryException($"Unable to allocate 2D array of size {width} x {height} - {sizeHuman:F2} MB");
            }
        }

        public T this[int x, int y]
        {
            get => _innerArray[x, y];
            set => _innerArray[x, y] = value;
        }

        /// <summary>
        /// GetLength(0) is the x extent, matching the [x, y] order of the indexer.
        /// </summary>
        public int Width => _innerArray.GetLength(0);

        public int Height => _innerArray.GetLength(1);
    }
}
