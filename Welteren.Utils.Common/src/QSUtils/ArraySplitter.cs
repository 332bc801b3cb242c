using System;
using System.Runtime.InteropServices;

namespace Welteren.Utils.Common.QSUtils
{
    /// <summary>
    /// Describes a linear array that also wraps smaller fixed raw arrays to allocate contiguously in bits to make large arrays without hitting the LOH
    /// </summary>
    public class ArraySplitter<T> : IArray<T>
    {
        /// <summary>
        /// Chunks are kept under the 85,000 byte large object heap threshold.
        /// </summary>
        private static readonly int MAX_SIZE_bytes = 80000; //ArrayList LOH limit
        /// <summary>
        /// Allocation stops halving below this: 80,000 halves to 40,000, 20,000, 10,000, 5,000,
        /// 2,500 and 1,250.
        /// </summary>
        private static readonly int MIN_SIZE_bytes = 1250;  //1.0k element size

        protected readonly T[][] _elements;

        private readonly int _numElementsPerArray;
        private readonly int _arraySize;

        public ArraySplitter(int arraySize)
        {
            _arraySize = arraySize;
            // Uses the marshalled size, which can differ from the managed size, for example bool
            // is 4 bytes here.
            int ElementSize = Marshal.SizeOf(typeof(T));

            // On out-of-memory the whole set is discarded and retried with chunks half the size.
            for (int MaxAllocSizeBytes = MAX_SIZE_bytes; MaxAllocSizeBytes >= MIN_SIZE_bytes; MaxAllocSizeBytes /= 2)
            {
                bool Success = true;

                // Example: 80,000 bytes of 4-byte floats gives 20,000 elements per chunk.
                _numElementsPerArray = (int)Math.Floor((double)MaxAllocSizeBytes / (double)ElementSize);
                int NumArrays = (int)Math.Ceiling((double)arraySize / (double)_numElementsPerArray);

                _elements = new T[NumArrays][];

                for (int i = 0; i < NumArrays; i++)
                {
                    // Only the last chunk is shorter: 50,000 elements in 20,000 chunks gives
                    // 20,000, 20,000 and 10,000.
                    int ArraySize = Math.Min(_numElementsPerArray, arraySize - (i * _numElementsPerArray));
                    try
                    {
                        _elements[i] = new T[ArraySize];
                    }
                    catch (OutOfMemoryException)
                    {
                        _elements = null;
                        Success = false;
                        break;
                    }
                }

                if (Success)
                {
                    break;
                }
            }

            // Still null only when every chunk size down to the minimum failed.
            if (_elements == null)
            {
                double sizeHuman = (double)arraySize * (double)ElementSize / 1024.0 / 1024.0;
                throw new OutOfMemoryException($"Unable to allocate split array of size {sizeHuman:F2} MB");
            }
        }

        public T this[int index]
        {
            get => GetArraySegment(index)[GetInnerArrayIndex(index)];
            set => GetArraySegment(index)[GetInnerArrayIndex(index)] = value;
        }

        public T[] GetArraySegment(int index)
        {
            return _elements[GetOuterArraySegmentIndex(index)];
        }
        /// <summary>
        /// Chunks all share one length, so division and remainder locate any index.
        /// </summary>
        private int GetOuterArraySegmentIndex(int index)
        {
            return index / _numElementsPerArray;
        }
        public int GetInnerArrayIndex(int index)
        {
            return index % _numElementsPerArray;
        }

        public int Length => _arraySize;

        public static int HowBigWillYouBe_InKB(int arraySize)
        {
            int ElementSize = Marshal.SizeOf(typeof(T));
            // Rounds down to whole kilobytes; the + 1 changes the result only when the product is
            // 1023 below a multiple.
            return ((ElementSize * arraySize) + 1) >> 10;
        }

    }

    /// <summary>
    /// A array object that describes its array as a 2d array rather than linear, to be passed to the GPU or to calculation methods for simpilicity
    /// Wraps the ArraySplitter class so it implements both 1D and 2D interfaces
    /// </summary>
    public class ArraySplitter2D<T> : ArraySplitter<T>, ILinearArray2D<T>
    {
        /// <summary>
        /// Stored row-major: x moves along a row and y chooses the row.
        /// </summary>
        public ArraySplitter2D(int width, int height)
           : base(width * height)
        {
            Width = width;
            Height = height;
        }
        public ArraySplitter2D(global::System.Drawing.Size size)
            : this(size.Width, size.Height)
        {
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public T this[int x, int y]
        {
            get => this[GetIndex(x, y)];
            set => this[GetIndex(x, y)] = value;
        }
        /// <summary>
        /// Example: width 100 puts (3, 2) at index 203.
        /// </summary>
        private int GetIndex(int x, int y)
        {
            return y * Width + x;
        }
    }
}
