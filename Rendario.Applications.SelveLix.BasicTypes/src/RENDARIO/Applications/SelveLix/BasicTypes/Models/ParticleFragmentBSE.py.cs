using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Rendario.Applications.SelveLix.Compression;
using Welteren.Utils.Common.EmguOpenCv;

namespace Rendario.Applications.SelveLix.BasicTypes.Models {
    
    
    /// <summary>
    /// Represents a compressed BSE image for a single fragment.
    /// </summary>
    [Table("ParticleFragments")]
    public class ParticleFragmentBSE {
        
        /// <summary>Protects BSE decompression.</summary>
        private readonly object _lockObject;
        
        /// <summary>
        /// Weak reference to the decompressed BSE data; it is rebuilt from the compressed data when it has
        /// been reclaimed.
        /// </summary>
        private WeakReference<byte[,,]> _decompressedBseData;
        
        /// <summary>Constructor for freshly generated BSE fragments.</summary>
        public ParticleFragmentBSE(ParticleFragment particleFragment, byte[,,] bse) : 
                this() {
            // The id is copied from the fragment before the BSE setter runs, and the setter writes
            // the chosen compression mode back onto ParticleFragment, so the fragment must be
            // assigned before BSE.
            this.ParticleFragmentId = particleFragment.Id;
            this.ParticleFragment = particleFragment;
            // This compresses immediately and keeps only a weak reference to the uncompressed
            // array, so the caller's array can be reclaimed and later rebuilt from _rawBSEData.
            this.BSE = bse;
        }
        
        /// <summary>
        /// Used for deserialization, wiring this into a database row.
        /// </summary>
        internal static ParticleFragmentBSE CreateFromRawDatabaseRead(ParticleFragment particleFragment, byte[] rawBseData) {
            // No compression happens here: the blob is stored as read, and the first BSE read
            // decompresses it using the fragment's BseCompression mode.
            return new ParticleFragmentBSE() {
                        ParticleFragmentId = particleFragment.Id, 
                        ParticleFragment = particleFragment, 
                        _rawBSEData = rawBseData,
                    };
        }
        
        /// <summary>
        /// Protected constructor for deserialization.
        /// </summary>
        protected ParticleFragmentBSE() {
            // Every constructor path runs through here, so the lock object always exists before
            // any BSE access.
            _lockObject = new object();
        }
        
        /// <summary>
        /// Gets or sets the ID of the fragment this BSE image belongs to.
        /// </summary>
        [Key()]
        public virtual Guid ParticleFragmentId {
            get;
            protected set;
        }
        
        /// <summary>
        /// Gets or sets the fragment this BSE image belongs to.
        /// </summary>
        [ForeignKey("ParticleFragmentId")]
        public virtual ParticleFragment ParticleFragment {
            get;
            protected set;
        }
        
        /// <summary>
        /// Gets or sets the compressed BSE data as stored in the database.
        /// </summary>
        [Column("BSE")]
        protected virtual byte[] _rawBSEData {
            get;
            set;
        }
        
        /// <summary>
        /// Returns the compressed BSE data for bulk insert, or null if this instance holds no reference to
        /// decompressed data.
        /// </summary>
        [Obsolete()]
        public byte[] GetRawBseDataForBulkInsertAndYouShouldNotUseThisElsewhereWithoutCarefullyThinkingAboutItNumNuts() {
            lock (_lockObject) {
                // An instance built from a raw database read has no weak reference until BSE is
                // first read, so this returns null for it even though _rawBSEData is set.
                if ((_decompressedBseData == null)) {
                    return null;
                }
                return _rawBSEData;
            }
        }
        
        /// <summary>
        /// This flushes the strong reference, for testing, to verify that we are reconstructing it properly.
        /// </summary>
        [Obsolete()]
        public void FlushStrongReferenceForTesting() {
            // This is not locked; after the call, the next BSE read decompresses again from
            // _rawBSEData.
            _decompressedBseData = null;
        }
        
        /// <summary>
        /// Gets or sets the decompressed BSE data for this fragment.
        /// </summary>
        /// <remarks>
        /// Decompression is done on-demand to allow the application to load and
        /// save data without ever decompressing the particle fragment data.
        /// </remarks>
        [NotMapped()]
        public byte[,,] BSE {
            get {
                // prefer data in our saved weak reference:
                byte[,,] bseData;
                // The first check runs without the lock so that a live cached array is returned
                // without contention; the check inside the lock stops two threads from both
                // decompressing.
                if (((_decompressedBseData == null) 
                            || !_decompressedBseData.TryGetTarget(out bseData))) {
                    lock (_lockObject) {
                        if (((_decompressedBseData == null) 
                                    || !_decompressedBseData.TryGetTarget(out bseData))) {
                            // decompress saved data into our weak reference:
                            bseData = this.DecompressBseData(_rawBSEData);
                            // The strong local is returned to the caller; only the cache field is
                            // weak, so the result cannot be collected before the caller uses it.
                            _decompressedBseData = new WeakReference<byte[,,]>(bseData);
                            return bseData;
                        }
                    }
                }
                return bseData;
            }
            protected set {
                lock (_lockObject) {
                    _decompressedBseData = new WeakReference<byte[,,]>(value);
                    CompressionMode compressionMode;
                    // The weak reference is set before compression, so a reader that takes the
                    // lock afterwards sees the new value together with matching raw data.
                    _rawBSEData = this.CompressBseData(value, out compressionMode);
                    // Raw data and compression mode are written under the same lock, so a reader
                    // never pairs a new blob with an old mode.
                    this.ParticleFragment.BseCompression = compressionMode;
                }
            }
        }
        
        /// <summary>
        /// Calculates the size of the array representing this region.
        /// </summary>
        /// <returns>The size of the array</returns>
        public System.Drawing.Size GetBseArraySize() {
            return EmguOpenCvConstants.GetImageSizeByteFromBounds(this.ParticleFragment.GetFragmentBounds());
        }
        
        /// <summary>Decompresses a BSE data blob.</summary>
        private byte[,,] DecompressBseData(byte[] rawBSEData) {
            CompressionMode compressionMode = this.ParticleFragment.BseCompression;
            byte[] decompressedData = CompressionFactory.DecompressData(rawBSEData, compressionMode);
            System.Drawing.Size bseSize = this.GetBseArraySize();
            // The array is single-channel, height by width by 1; the decompressed bytes are
            // expected to cover at least Height*Width, or BlockCopy throws.
            byte[,,] BSE = new byte[bseSize.Height, bseSize.Width, 1];
            // BSE.Length equals Height*Width*1, so for a 10x20 fragment this copies 200 bytes in
            // row-major order.
            Buffer.BlockCopy(decompressedData, 0, BSE, 0, BSE.Length);
            return BSE;
        }
        
        /// <summary>Compresses a BSE blob for storage or bulk insert.</summary>
        private byte[] CompressBseData(byte[,,] bseData, out CompressionMode compressionMode) {
            // Only dimensions 0 and 1 are counted, which matches the single-channel layout built
            // on decompression; a third dimension larger than 1 would have its extra bytes
            // dropped.
            byte[] srcBytes = new byte[bseData.GetLength(0) * bseData.GetLength(1)];
            Buffer.BlockCopy(bseData, 0, srcBytes, 0, srcBytes.Length);
            // CompressWithAll reports the mode it picked through compressionMode, and the caller
            // must store that mode so decompression can be reproduced.
            return CompressionFactory.DefaultInstance.CompressWithAll(srcBytes, out compressionMode, 4);
        }
    }
}
