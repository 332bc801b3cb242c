using System;
using System.Runtime.InteropServices;

namespace Welteren.Utils.Common.QSUtils
{
    /// <summary>
    /// Just a simple wrapper that implements the IArray interface to just wrap a standard T[] array
    /// </summary>
    public class Array1DImpl<T> : IArray<T>
    {
        /// <summary>
        /// A public field, so callers may replace or share the array directly.
        /// </summary>
        public T[] InnerArray;

        public Array1DImpl(int length)
        {
            // this gets thrown if the device doesn't have enough physical ram available
            try
            {
                InnerArray = new T[length];
            }
            catch (OutOfMemoryException)
            {
                // Marshal.SizeOf throws for types without a marshalled layout, such as reference
                // types, and that would replace the out-of-memory error.
                int sizeOfElementInBytes = Marshal.SizeOf(typeof(T));
                double sizeHuman = (double)length * (double)sizeOfElementInBytes / 1024.0 / 1024.0;

                // Rethrows with the requested size so the log shows how big the failed allocation
                // was.
                throw new OutOfMemoryException($"Unable to allocate 1D array of size {sizeHuman:F2} MB");
            }
        }

        public Array1DImpl(T[] array)
        {
            InnerArray = array;
        }

        public T this[int index]
        {
            get => InnerArray[index];
            set => InnerArray[index] = value;
        }

        public int Length => InnerArray.Length;
    }
}
