/*
 * Fixed-bin frequency histogram whose bin positions X and counts Y are persisted through Entity
 * Framework as BinaryFormatter bytes in DataX and DataY, with decoded arrays cached per byte-array
 * instance. Counts can only be added while a LockForBatchUpdates handle is open. AddValue and
 * AddFrom pass Add references into the cached Y array, and when the last open handle is disposed
 * SynchroniseFrequencyCache re-serialises that array into DataY. Values map to bins linearly
 * between _minValue and _maxValue, clamped to the end bins, and the Cumulative methods sum Y over
 * bin ranges found this way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Welteren.Utils.Common.Collections;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("Histogram")]
    public partial class Histogram : DataModelBase
    {
        private byte[] xx; // Database data X
        private byte[] xy; // Database data Y
        /// <summary>
        /// The value range that GetUnboundedBin maps onto the bins, also reused by CreateEmptyCopy.
        /// </summary>
        protected double _minValue, _maxValue;

        /// <summary>
        /// Decoded X, valid for the byte array held in _dataXCacheDataBytes. The X getter compares
        /// by reference and decodes again only when DataX holds a different array instance.
        /// </summary>
        private float[] _dataXCache;

        private byte[] _dataXCacheDataBytes;

        /// <summary>
        /// Decoded Y. AddValue and AddFrom change this array through Add, and those changes reach
        /// DataY only via SynchroniseFrequencyCache.
        /// </summary>
        private double[] _dataYCache;

        private byte[] _dataYCacheDataBytes;

        private readonly object _dataXCacheLock = new object();
        private readonly object _dataYCacheLock = new object();


        /// <summary>
        /// Handle returned by LockForBatchUpdates. It registers itself in the histogram's shared
        /// set when created and removes itself on Dispose. Removing the last open handle triggers
        /// SynchroniseFrequencyCache, so nested locks serialise Y once, at the outermost release. A
        /// second Dispose does nothing.
        /// </summary>
        private sealed class HistogramLockCount : IDisposable
        {
            private readonly HashSet<IDisposable> _batchUpdates;
            private bool _disposed;
            private readonly Histogram _histogram;

            public HistogramLockCount(HashSet<IDisposable> batchUpdates, Histogram histogram)
            {
                _batchUpdates = batchUpdates;
                _histogram = histogram;
                lock (_batchUpdates)
                {
                    _batchUpdates.Add(this);
                }
            }

            ~HistogramLockCount()
            {
                Dispose(false);
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            private void Dispose(bool disposing)
            {
                if (_disposed) return;

                lock (_batchUpdates)
                {
                    _batchUpdates.Remove(this);
                    if (!_batchUpdates.Any())
                    {
                        _histogram.SynchroniseFrequencyCache();
                    }
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Limits BinaryFormatter decoding of DataX and DataY to float, double, long and int
        /// arrays; any other type name, or one that does not resolve, throws
        /// SerializationException.
        /// </summary>
        private sealed class PrimitiveArrayBinder : SerializationBinder
        {
            private static readonly HashSet<Type> AllowedTypes = new HashSet<Type>
            {
                typeof(float[]), typeof(double[]), typeof(long[]), typeof(int[])
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = Type.GetType($"{typeName}, {assemblyName}");
                if (type == null || !AllowedTypes.Contains(type))
                {
                    throw new SerializationException("Unexpected type in histogram data: " + typeName);
                }

                return type;
            }
        }

        public Histogram()
        {
        }

        private Histogram(float[] x, bool initialiseY)
        {
            X = x;
            if (initialiseY)
            {
                Y = new double[x.Length];
            }

            GetBounds(x);
        }

        public Histogram(float[] x) : this(x, true)
        {
        }

        public Histogram(float[] x, double[] y) : this(x, false)
        {
            if (x.Length != y.Length)
            {
                throw new ArgumentException($"x.Length ({x.Length}) must equal y.Length ({y.Length})");
            }

            Y = y;
        }

        public double this[float value]
        {
            get
            {
                int idx = GetBin(value);
                return Y[idx];
            }
        }

        public void AddOne(float value)
        {
            AddValue(value, 1f);
        }

        /// <summary>
        /// NaN values are dropped silently. Any other value needs an open batch lock or
        /// NotSupportedException is thrown, and out-of-range values are counted in the end bins.
        /// </summary>
        public void AddValue(double value, double increment)
        {
            if (double.IsNaN(value))
            {
                return;
            }

            if (!IsLockedForBatchUpdates)
            {
                throw new NotSupportedException("You cannot call Add without locking the histogram first");
            }


            int index = GetBin(value);
            // The Y getter returns the cached array itself, so this cast gives Add a reference
            // into the cache; DataY stays stale until the last batch lock is released.
            var dataY = (double[])Y;
            Add(ref dataY[index], increment);
        }

        

        /// <summary>
        /// Clamps GetUnboundedBin into 0..X.Count-1. With 256 bins, values below the range go to
        /// bin 0 and values at or past the top go to bin 255.
        /// </summary>
        public int GetBin(double value)
        {
            return Math.Max(0, Math.Min(X.Count - 1, GetUnboundedBin(value)));
        }

        // we don't want this exposed
        protected virtual int GetUnboundedBin(double value)
        {
            // Linear mapping truncated toward zero. With _minValue 0, _maxValue 256 and 256 bins,
            // 255.9 gives (255.9/256)*256 = 255.9, so bin 255; 300 gives 300 before GetBin clamps
            // it.
            double valueDiscrepancy = value - _minValue;
            double dataRange = _maxValue - _minValue;
            return (int)((valueDiscrepancy / dataRange) * X.Count);
        }

        /// <summary>
        /// Re-serialises the current Y into DataY so that counts changed in place reach the stored
        /// bytes; runs when the last batch lock is released.
        /// </summary>
        private void SynchroniseFrequencyCache()
        {
            lock (_batchUpdates)
            {
                var y = Y;
                SetYData(y); // to account for manual updates due to topology limitations
            }
        }


        #region Locks

        public IDisposable LockForBatchUpdates()
        {
            return new HistogramLockCount(_batchUpdates, this);
        }

        private readonly HashSet<IDisposable> _batchUpdates = new HashSet<IDisposable>();

        public bool IsLockedForBatchUpdates => _batchUpdates.Any();

        #endregion

        #region Database accessor methods

        // EF uses these properties to assign values from the Server,
        //      hence they we don't want to expose them in the class
        //      interface to be uses from domain
        [Column("DataX")]
        public virtual byte[] DataX
        {
            get => xx;
            set => xx = value;
        }

        [Column("DataY")]
        public virtual byte[] DataY
        {
            get => xy;
            set => xy = value;
        }

        // We therefore expose theses accessor methods public
        [NotMapped]
        public IReadOnlyList<float> X
        {
            get
            {
                if (DataX == null)
                {
                    return null;
                }

                lock (_dataXCacheLock)
                {
                    // Reference comparison, not content: the same bytes in a new array still
                    // trigger a fresh decode.
                    if (DataX != _dataXCacheDataBytes)
                    {
                        _dataXCacheDataBytes = DataX;
                        using (var stream = new MemoryStream(_dataXCacheDataBytes))
                        {
                            var bf = new BinaryFormatter { Binder = new PrimitiveArrayBinder() };
                            _dataXCache = (float[])bf.Deserialize(stream);

                        }
                    }
                   

                    GetBounds(_dataXCache);
                    return _dataXCache;
                }
            }

            // Skips work only when value is the same object as the current X, since arrays compare
            // by reference. Otherwise it serialises value, caches a copy and raises change
            // notifications for Length and X.
            protected set
            {
                if (Equals(X, value))
                {
                    return;
                }
               

                byte[] xBytes;
                using (var stream = new MemoryStream())
                {
                    var bf = new BinaryFormatter();
                    bf.Serialize(stream, value);
                    xBytes = stream.ToArray();
                }

                lock (_dataXCacheLock)
                {
                    _dataXCacheDataBytes = xBytes;
                    _dataXCache = value.ToArray();
                    GetBounds(_dataXCache);
                }

                DataX = xBytes;

                OnPropertyChanged(nameof(Length));
                OnPropertyChanged(nameof(X));
                
            }
        }

        [NotMapped]
        public IReadOnlyList<double> Y
        {
            get
            {
                if (DataY == null)
                {
                    return null;
                }
                lock (_dataYCacheLock)
                {
                    if (DataY != _dataYCacheDataBytes)
                    {
                        _dataYCacheDataBytes = DataY;                     
                        using (var stream = new MemoryStream(_dataYCacheDataBytes))
                        {
                            var bf = new BinaryFormatter { Binder = new PrimitiveArrayBinder() };
                            var data = bf.Deserialize(stream);
                            // Counts may be stored as double[], long[] or int[]; long and int
                            // counts are widened to double.
                            _dataYCache = data as double[];
                            if (_dataYCache == null)
                            {
                                var longYData = data as long[];
                                if (longYData != null)
                                {
                                    _dataYCache = Array.ConvertAll(longYData, o => (double)o);

                                }
                                else
                                {
                                    _dataYCache = Array.ConvertAll((int[])data, item => (double)item);
                                }

                            }

                        }
                    }
                

                    return _dataYCache;
                }
            }

            protected set
            {
                if (Equals(Y, value))
                {
                    return;
                }
                SetYData(value);
               
               OnPropertyChanged(nameof(Y));
            }
        }

        /// <summary>
        /// Serialises the counts into new DataY bytes and points the cache at those bytes with a
        /// copied array, so the next Y read uses the cache without decoding.
        /// </summary>
        private void SetYData(IReadOnlyList<double> value)
        {
            byte[] yBytes;
            using (var stream = new MemoryStream())
            {
                var bf = new BinaryFormatter();
                bf.Serialize(stream, value);
                yBytes = stream.ToArray();
            }
            lock (_dataYCacheLock)
            {
                _dataYCacheDataBytes = yBytes;
                _dataYCache = value.ToArray();
            }
            DataY = yBytes;
        }

        #endregion

        [NotMapped]
        public int Length => X.Count;

        public static Histogram CreateHistogram(int numBins, double minValue, double maxValue)
        {
            return CreateHistogram(null, numBins, minValue, maxValue);
        }

        /// <summary>
        /// Bin positions are evenly spaced lower edges starting at minValue: 4 bins over 0 to 8
        /// give 0, 2, 4 and 6, and maxValue itself is not a position. Counts start at zero, then
        /// data is added one value at a time.
        /// </summary>
        public static Histogram CreateHistogram(IEnumerable<float> data, int numBins, double minValue, double maxValue)
        {
            var histogram = new Histogram(Enumerable.Range(0, numBins)
                .Select(idx => (float)((idx / (double)numBins) * (maxValue - minValue) + minValue)).ToArray());
            histogram.AddAll(data);
            return histogram;
        }

        public static Histogram CreateAllWhiteBse(int frequency = 1)
        {
            var wb = CreateHistogram(256, 0, 256);
            using (wb.LockForBatchUpdates())
            {
                foreach (int _ in Enumerable.Range(0, frequency))
                {
                    wb.AddOne(255f);
                }
            }

            return wb;
        }

        /// <summary>
        /// Takes its own batch lock, so counts are serialised into DataY when it finishes. If an
        /// outer lock is still open, that outer release does the serialising instead. Null input is
        /// ignored.
        /// </summary>
        public void AddAll(IEnumerable<float> data)
        {
            if (data == null)
            {
                return;
            }

            using (LockForBatchUpdates())
            {
                data.ForEach(AddOne);
            }
        }


        /// <summary>
        /// Adds the other histogram's counts scaled by proportion, bin by bin over this histogram's
        /// bins; proportion 0.5 turns a count of 10 into 5 added. The other histogram needs at
        /// least as many bins, and an open batch lock is required.
        /// </summary>
        public void AddFrom(Histogram histogram, double proportion)
        {
            if (!IsLockedForBatchUpdates)
            {
                throw new NotSupportedException("You cannot call Add without locking the histogram first");
            }

            var dataY = (double[])Y;
            for (var i = 0; i < dataY.Length; i++)
            {
                Add(ref dataY[i], histogram.Y[i] * proportion);
            }
        }

        public void AddFrom(Histogram8Bit histogram, double proportion)
        {
            if (!IsLockedForBatchUpdates)
            {
                throw new NotSupportedException("You cannot call Add without locking the histogram first");
            }

            var dataY = (double[])Y;
            for (var i = 0; i < dataY.Length; i++)
            {
                Add(ref dataY[i], histogram.Data[i] * proportion);
            }
        }

        public double CumulativeAtOrAbove(float threshold)
        {
            int startBin = GetBin(threshold);
            return Y.Skip(startBin).Sum();
        }

        public Histogram CreateEmptyCopy()
        {
            return CreateHistogram(X.Count, _minValue, _maxValue);
        }

        /// <summary>
        /// True when no bin holds a positive count, including a histogram with no bins.
        /// </summary>
        public bool IsEmpty()
        {
            return Y.All(y => y <= 0);
        }

        /// <summary>
        /// The start bin is clamped, but the end is not and is exclusive. With _minValue 0,
        /// _maxValue 8 and 4 bins, min 2 and max 6 sum bins 1 and 2. A max at or below the start
        /// bin yields 0, and a max past the top runs to the last bin.
        /// </summary>
        public double CumulativeBetween(float min, float max)
        {
            int startBin = GetBin(min);
            int numBins = GetUnboundedBin(max) - startBin;
            return Y.Skip(startBin).Take(numBins).Sum();
        }

        /// <summary>
        /// Sums bins below min's bin plus those from max's bin upward, both clamped. Over 4 bins,
        /// with min in bin 1 and max in bin 3, bins 0 and 3 are summed.
        /// </summary>
        public double CumulativeExcludingRange(float min, float max)
        {
            int lowBin = GetBin(min);
            int highBin = GetBin(max);
            return Y.Where((x, i) => i < lowBin || i >= highBin).Sum();
        }

        [Obsolete]
        public double HighestPresent()
        {
            // Returns the X value of the highest bin with a positive count, or -1 when no bin has
            // one.
            for (int index = X.Count - 1; index >= 0; index--)
            {
                if (Y[index] > 0)
                {
                    return X[index];
                }
            }

            return -1;
        }
    }
}
