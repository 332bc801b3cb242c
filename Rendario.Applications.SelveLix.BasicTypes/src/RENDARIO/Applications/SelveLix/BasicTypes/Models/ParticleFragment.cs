/*
 * Represents one piece of a particle: a rectangle stored as four edge columns relative to the
 * particle, a single-band BSE intensity image wrapped in ParticleFragmentBSE, and a perimeter. The
 * validating constructor checks the mask and BSE arrays, zeroes BSE pixels outside the mask and
 * wraps the result. A factory rebuilds fragments from database rows and compressed bytes instead.
 * Point tests and point listing compare BSE values with a threshold, and GetMask thresholds the
 * whole image into a 0/255 mask that is cached only weakly, under a lock. Global coordinates need
 * the owning Particle, which SetParticle provides.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rendario.Applications.SelveLix.Compression;
using Welteren.Utils.Common;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.Databases;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.EmguOpenCv;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("ParticleFragments")]
    public class ParticleFragment
    {
        /// <summary>
        /// Held weakly so the garbage collector can reclaim a large mask once no caller keeps it;
        /// the two thresholds record which range the cached mask was built for.
        /// </summary>
        private System.WeakReference<byte[,,]> _weakMask;
        private double _weakMaskLowerThreshold;
        private double _weakMaskUpperThreshold;
        private readonly object _maskLock = new object();

        public enum ParticleCoordinates
        {
            LocalToParticle,
            Global
        }

        /// <summary>
        /// Checks run before anything is stored, and null checks come first so the later size reads
        /// never see a null array. The caller's bse array is changed in place: pixels where the
        /// mask is zero become 0. Particle stays unset until a Particle constructor calls
        /// SetParticle.
        /// </summary>
        public ParticleFragment(Rectangle bounds, byte[,,] mask, byte[,,] bse, Point[] perimeter)
            : this()
        {
            ThrowIfArraySizesAreInvalid(mask, bse);
            ThrowIfBoundsInconsistentWithBse(bounds, bse);

            Id = DatabaseGuidFactory.NextSequentialGuid();
            RegionBounds_MinX = bounds.Left;
            RegionBounds_MinY = bounds.Top;
            RegionBounds_MaxX = bounds.Right;
            RegionBounds_MaxY = bounds.Bottom;
            Perimeter = perimeter;

            SetBseDataOutsideMaskToZero(bse, mask);
            BSEData = new ParticleFragmentBSE(this, bse);
        }

        public static ParticleFragment CreateFromRawDatabaseRead(
            Guid particleFragmentId,
            Particle particle,
            int particleFragmentRegionBounds_MinX,
            int particleFragmentRegionBounds_MinY,
            int particleFragmentRegionBounds_MaxX,
            int particleFragmentRegionBounds_MaxY,
            string bseCompressionStore,
            byte[] rawBseCompressedBytes)
        {
            // Unlike the constructor, no array checks or masking run here, and Perimeter stays
            // null; the BSE data is rebuilt from the stored compressed bytes.
            var particleFragment = new ParticleFragment
            {
                Id = particleFragmentId,
                Particle = particle,
                ParticleId = particle.Id,
                BseCompressionStore = bseCompressionStore,
                RegionBounds_MinX = particleFragmentRegionBounds_MinX,
                RegionBounds_MinY = particleFragmentRegionBounds_MinY,
                RegionBounds_MaxX = particleFragmentRegionBounds_MaxX,
                RegionBounds_MaxY = particleFragmentRegionBounds_MaxY,
            };

            particleFragment.BSEData = ParticleFragmentBSE.CreateFromRawDatabaseRead(particleFragment, rawBseCompressedBytes);

            return particleFragment;
        }

        /// <summary>
        /// Compares the BSE width and height with the size GetImageSizeByteFromBounds derives from
        /// the bounds; a mismatch in either throws ArgumentOutOfRangeException naming bounds.
        /// </summary>
        private static void ThrowIfBoundsInconsistentWithBse(Rectangle bounds, byte[,,] bse)
        {
            int actualWidth, actualHeight, actualBands;
            bse.DimensionsAsWidthHeightBands(out actualWidth, out actualHeight, out actualBands);

            var expected = EmguOpenCvConstants.GetImageSizeByteFromBounds(bounds);
            if (expected.Width != actualWidth)
                throw new ArgumentOutOfRangeException(nameof(bounds), $"The bounding box width {bounds.Width} is inconsistent with the BSE width {actualWidth}");
            if (expected.Height != actualHeight)
                throw new ArgumentOutOfRangeException(nameof(bounds), $"The bounding box height {bounds.Height} is inconsistent with the BSE height {actualHeight}");
        }

        /// <summary>
        /// Null checks come before every dimension read, and the shape checks run before the mask
        /// and BSE are compared on dimensions 0 and 1.
        /// </summary>
        private static void ThrowIfArraySizesAreInvalid(byte[,,] mask, byte[,,] bse)
        {
            ThrowIfNull(mask, nameof(mask));
            ThrowIfNull(bse, nameof(bse));
            ThrowIfNotRank3(mask, nameof(mask));
            ThrowIfNotRank3(bse, nameof(bse));
            ThrowIfNotCorrectOpenCvSize(mask, nameof(mask));
            ThrowIfNotCorrectOpenCvSize(bse, nameof(bse));

            if (mask.GetLength(0) != bse.GetLength(0) || mask.GetLength(1) != bse.GetLength(1))
                throw new ArgumentException(
                    string.Format("Your mask and BSE arrays are different size ({0}x{1} vs ({2}x{3}",
                        mask.GetLength(0), mask.GetLength(1), bse.GetLength(0), bse.GetLength(1)),
                    nameof(mask));
        }

        /// <summary>
        /// Requires exactly one band and a width divisible by 4; for example, width 100 passes
        /// while 102 fails with remainder 2.
        /// </summary>
        private static void ThrowIfNotCorrectOpenCvSize(byte[,,] array, string paramName)
        {
            int width, height, bands;
            array.DimensionsAsWidthHeightBands(out width, out height, out bands);
            if (bands != 1)
                throw new ArgumentOutOfRangeException(paramName,
                    $"3rd rank must be 1, yours was {bands}");
            if ((height % 1) != 0)
                throw new ArgumentOutOfRangeException(paramName,
                    $"1st rank must be a multiple of 1, you supplied {height} which has a remainder of {height % 1} ");
            if ((width % 4) != 0)
                throw new ArgumentOutOfRangeException(paramName,
                    $"1st rank must be a multiple of 4, you supplied {width} which has a remainder of {width % 4}");
        }

        private static void ThrowIfNotRank3(byte[,,] array, string paramName)
        {
            if (array.Rank != 3)
                throw new ArgumentOutOfRangeException(paramName, $"Must be a rank 3 array");
        }

        private static void ThrowIfNull(byte[,,] array, string paramName)
        {
            if (array == null)
                throw new ArgumentNullException(paramName);
        }

        /// <summary>
        /// Indexes as [y, x, band] using band 0 only, and relies on the earlier check that the mask
        /// and BSE share dimensions 0 and 1.
        /// </summary>
        private static void SetBseDataOutsideMaskToZero(byte[,,] bse, byte[,,] mask)
        {
            int width, height, bands;
            bse.DimensionsAsWidthHeightBands(out width, out height, out bands);

            for (var y = 0; y < height; ++y)
            {
                for (var x = 0; x < width; ++x)
                {
                    if (mask[y, x, 0] == 0)
                        bse[y, x, 0] = 0;
                }
            }
        }

        [Obsolete]
        protected ParticleFragment() { }

        /// <summary>
        /// Sets the navigation property and the foreign key together so both name the same
        /// particle; particle must not be null, since its Id is read.
        /// </summary>
        public void SetParticle(Particle particle)
        {
            Particle = particle;
            ParticleId = particle.Id;
        }

        [NotMapped]
        public Rectangle GlobalBounds
        {
            get => new Rectangle(RegionBounds_MinX, RegionBounds_MinY, RegionBounds_MaxX - RegionBounds_MinX, RegionBounds_MaxY - RegionBounds_MinY);
        }

        /// <summary>
        /// Shifts the particle-relative rectangle by the particle's minimum edges: region (5, 6,
        /// 10, 12) with particle MinX 100 and MinY 200 gives (105, 206, 10, 12). Particle must be
        /// set.
        /// </summary>
        public Rectangle GetFragmentBounds()
        {
            // Local bounds of the BSE image within the particle
            var fragmentRegion = RegionBounds;
            
            // Offset these bounds to push them into the global image
            return new Rectangle(fragmentRegion.Left + this.Particle.RegionBounds_MinX,
                fragmentRegion.Top + this.Particle.RegionBounds_MinY, fragmentRegion.Width, fragmentRegion.Height);
        }

        /// <summary>
        /// Enabled for mask editor.  May be relative to fragment X/Y OR particle X/Y depending on usage
        /// </summary>
        public Rectangle? GetFragmentBounds(Point point)
        {
            // Returns the fragment's own RegionBounds when the point lies inside it and null
            // otherwise; no coordinate shift is applied.
            var fragmentBounds = RegionBounds;
            if (!fragmentBounds.Contains(point))
                return null;
            return fragmentBounds;
        }

        /// <summary>
        /// Translates the point into a BSE array index: region X 5, Y 6 and point (7, 9) read
        /// BSE[3, 2, 0]. Because the constructor zeroes pixels outside the mask, any positive
        /// threshold rejects them, while a threshold of 0 accepts every pixel in the rectangle. A
        /// null BSEData gives false.
        /// </summary>
        public bool IsPointInFragment(Point point, double backgroundBseThreshold)
        {
            var fragmentRegion = RegionBounds;
            if (!fragmentRegion.Contains(point))
                return false;

            var pointInFragment = new Point(point.X - fragmentRegion.X, point.Y - fragmentRegion.Y);

            var fragment = BSEData;

            if (fragment == null)
                return false;

            return fragment.BSE[pointInFragment.Y, pointInFragment.X, 0] >= backgroundBseThreshold;
        }

        /// <summary>
        /// Find all (x, y) composing the fragment in the old Hydra coordinate system (y = 0 is the 'bottom')
        /// * Worst case time-complexity of a single call is O(X^2 / 4) where X is the length/width of the smallest fragment bound
        /// * The union of all fragments in a particle (which O(m^2) with 'm' being the length/width of the particle bounds), though very similar in speed to this function if not run in interations
        ///   (this function creates more in-memory garbage), will be faster and less memory intensive due to avoided memory collection
        /// </summary>
        /// <param name="backgroundBseThreshold">Background threshold... normally 20 BSE units</param>
        /// <param name="coordinateSystem">Whether to return in particle or global coordinates</param>
        public IEnumerable<Point> PointsInsideMask(double backgroundBseThreshold, ParticleCoordinates coordinateSystem)
        {
            // Scans every position of the particle-relative rectangle, left and top inclusive and
            // right and bottom exclusive, and keeps the points IsPointInFragment accepts, so each
            // point repeats that method's bounds check and BSE read. As an iterator, nothing runs
            // until the result is enumerated.
            var fragmentRegion = RegionBounds;

            for (var globalY = fragmentRegion.Top; globalY < fragmentRegion.Bottom; ++globalY)
            {
                for (var globalX = fragmentRegion.Left; globalX < fragmentRegion.Right; ++globalX)
                {
                    var point = new Point(globalX, globalY);

                    if (!IsPointInFragment(point, backgroundBseThreshold))
                        continue;

                    // An undefined coordinate value throws only when enumeration reaches the first
                    // accepted point, not at the call.
                    switch (coordinateSystem)
                    {
                        case ParticleCoordinates.LocalToParticle:
                            // The fragment's region bounds are already relative to the particle.
                            yield return point;
                            break;
                        case ParticleCoordinates.Global:
                            // Point is a struct, so Offset changes only this local copy; Particle
                            // must be set for Global.
                            point.Offset(this.Particle.RegionBounds_MinX, this.Particle.RegionBounds_MinY);
                            yield return point;
                            break;
                        default:
                            throw new ArgumentException("Unknown coordinates", "coordinateSystem");
                    }
                }
            }
        }
        
        // BSE is 1.6 mb, MASK is 0.4mb -- if enough of these fragment objects are around in memory at a time, boom.  we crash.
        //     best to allow least reference to these arrays as possible to minimize probability of GC issues crashing this library
        /// <summary>
        /// WARNING: DO NOT STORE RESULT IN LARGE AGGREGATION OBJECT
        /// </summary>
        public byte[,,] GetMask(double lowerBseThreshold, double upperBseThreshold)
        {
            // The lock makes the cache check and the cache update one step. Thresholds must match
            // exactly, and a cached array is reused only while some other reference still keeps it
            // alive.
            lock (_maskLock)
            {
                byte[,,] mask;
                // A cached mask is returned only when it was built for the same thresholds.
                if (_weakMask != null && _weakMaskLowerThreshold == lowerBseThreshold
                    && _weakMaskUpperThreshold == upperBseThreshold && _weakMask.TryGetTarget(out mask))
                    return mask;
                // The strong array returned here is what keeps the new mask alive; the field keeps
                // only the weak reference.
                var resultTuple = BuildMask(lowerBseThreshold, upperBseThreshold);

                _weakMask = resultTuple.Item1;
                _weakMaskLowerThreshold = lowerBseThreshold;
                _weakMaskUpperThreshold = upperBseThreshold;
                return resultTuple.Item2;
            }
        }

        /// <summary>
        /// Builds a one-band mask with the BSE's first two dimensions; pixels the threshold
        /// function accepts become 255 and the rest keep the default 0. The weak and strong
        /// references are returned together, so the array stays reachable until GetMask hands it
        /// back.
        /// </summary>
        private Tuple<WeakReference<byte[,,]>, byte[,,]> BuildMask(double lowerBseThreshold, double upperBseThreshold)
        {
            var bse = BSEData.BSE;
            var mask = new byte[bse.GetLength(0), bse.GetLength(1), 1];
            var bseThresholdFunction = GenerateThresholdFunctor(lowerBseThreshold, upperBseThreshold);

            for (var y = 0; y < bse.GetLength(0); ++y)
            {
                for (var x = 0; x < bse.GetLength(1); ++x)
                {
                    var value = bse[y, x, 0];
                    if (bseThresholdFunction(value))
                        mask[y, x, 0] = 255;
                }
            }

            return Tuple.Create(new WeakReference<byte[,,]>(mask), mask);
        }

        /// <summary>
        /// In the normal case the lower bound is exclusive and the upper bound inclusive: lower 20
        /// and upper 255 keep 21 through 255. Equal thresholds select no value, since no byte is
        /// both above a number and at most that same number.
        /// </summary>
        private static Func<byte, bool> GenerateThresholdFunctor(double lowerThreshold, double upperThreshold)
        {
            // Reversed thresholds select values below upper or at/above lower, wrapping around;
            // e.g. lower 200, upper 50 keeps 30 and 220.
            if (upperThreshold < lowerThreshold)
            {
                return b => b < upperThreshold || b >= lowerThreshold;
            }

            return b => b > lowerThreshold && b <= upperThreshold;
        }

        #region DATABASE CONTEXT PROPERTIES

        [Key]
        public virtual Guid Id { get; protected set; }

        /// <summary>
        /// Get-only and not persisted: only the validating constructor fills it, so fragments read
        /// from the database have null here.
        /// </summary>
        [NotMapped]
        public Point[] Perimeter { get; }

        [NotMapped]
        public Rectangle RegionBounds
        {
            get => new Rectangle(RegionBounds_MinX, RegionBounds_MinY, RegionBounds_MaxX - RegionBounds_MinX, RegionBounds_MaxY - RegionBounds_MinY);
        }

        public virtual int RegionBounds_MinX { get; protected set; }

        public virtual int RegionBounds_MinY { get; protected set; }

        public virtual int RegionBounds_MaxX { get; protected set; }

        public virtual int RegionBounds_MaxY { get; protected set; }


        public virtual Guid ParticleId { get; protected set; }

        public virtual Particle Particle { get; protected set; }

        /// <summary>
        /// The fragment's own Id serves as the foreign key to the porosity record.
        /// </summary>
        [ForeignKey("Id")]
        public virtual ParticleFragmentPorosity Porosity { get; protected set; }

        /// <summary>
        /// Links both directions; a null porosity clears the reference and calls nothing.
        /// </summary>
        public void SetPorosity(ParticleFragmentPorosity porosity)
        {
            this.Porosity = porosity;
            porosity?.SetFragment(this);
        }

        [Column("BseCompression")]
        [Obsolete("Exists to persist enum value of BSE Compression.  Use property BseCompression.  Additionally, enum values in Persistence/Output must be the same I would recommend")]
        public virtual string BseCompressionStore { get; protected set; }

        [NotMapped]
        public CompressionMode BseCompression {
            get
            {
                // Null in the column means CompressionMode.Uncompressed (None); names parse case-insensitively.
                if (BseCompressionStore == null)
                    return CompressionMode.Uncompressed;
                return BseCompressionStore.Parse<CompressionMode>(true);
            }
            set
            {
                // Uncompressed (None) is stored as null, matching the read rule above.
                var stringValue = value == CompressionMode.Uncompressed ? null : value.ToString();
                BseCompressionStore = stringValue;
            }
        }

        /// <summary>
        /// IsPointInFragment treats a null value as no match.
        /// </summary>
        public virtual ParticleFragmentBSE BSEData { get; protected set; }


        #endregion
    }
}
