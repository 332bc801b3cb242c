/*
 * Plain read-only carriers for one particle's image data: ParticleData bundles an identifier, a
 * status and a size with collections of BseFragmentData and ClassifiedPixelData, and GrainData
 * stands apart with its own mask, bounds and point. Every constructor only assigns its arguments
 * to get-only properties, with no validation, defaulting or copying. The objects therefore cannot
 * be reassigned, but they share any arrays or collections with whoever built them.
 */
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.ParticleReading
    {
    public class BseFragmentData
        {
        public byte[,,]         BseData { get; }
        public Rectangle        BoundsWithinParticle { get; }
        public Point[]          Perimeter { get; }
        public int              PixelCountIncludingInternalPorosity { get; }

        /// <summary>
        /// No argument is checked, so null arrays, an empty perimeter, a negative pixel count or
        /// bounds that do not fit the array are all stored as given.
        /// </summary>
        public BseFragmentData(byte[,,] bseData,
                               Rectangle boundsWithinParticle,
                               Point[]   perimeter,
                               int       pixelCountIncludingInternalPorosity)
            {
            // The array is stored by reference, so later writes through the caller's reference
            // show up here too.
            BseData = bseData;
            BoundsWithinParticle = boundsWithinParticle;
            Perimeter = perimeter;
            PixelCountIncludingInternalPorosity = pixelCountIncludingInternalPorosity;
            }
        }

    public class ClassifiedPixelData
        {
        public Point                AcquisitionPointWithinParticle { get; }
        public Color                MineralColor { get; }
        public Rectangle            RegionWithinParticle { get; }
        public byte[,,]             RegionMask { get; }

        /// <summary>
        /// regionMask is optional, and when it is omitted RegionMask is null, so readers of this
        /// type must allow for a missing mask.
        /// </summary>
        public ClassifiedPixelData(Point        acquisitionPointWithinParticle,
                                   Color        mineralColor,
                                   Rectangle    regionWithinParticle,
                                   byte[,,]     regionMask = null)
            {
            AcquisitionPointWithinParticle = acquisitionPointWithinParticle;
            MineralColor = mineralColor;
            RegionWithinParticle = regionWithinParticle;
            RegionMask = regionMask;
            }
        }

    public class GrainData
        {
        public byte[,,] Mask { get; }
        public Rectangle BoundsWithinImage { get; }
        public Point AcquisitionPoint { get; }

        /// <summary>
        /// As with the other types, the mask, bounds and point are stored without checking that
        /// they agree with one another.
        /// </summary>
        public GrainData(byte[,,] mask, Rectangle boundsWithinImage, Point acquisitionPoint)
            {
            Mask = mask;
            BoundsWithinImage = boundsWithinImage;
            AcquisitionPoint = acquisitionPoint;
            }
        }

    public class ParticleData
        {
        #region Properties
        public System.Guid                                  ParticleId { get; }
        public ParticleStatus                               Status { get; }
        public Size                                         ParticleSize { get; }
        public IReadOnlyCollection<BseFragmentData>         BseFragments { get; }
        public IReadOnlyCollection<ClassifiedPixelData>     ClassifiedPixels { get; }
        #endregion
        #region Ctor
        public ParticleData(System.Guid                             particleId,
                            ParticleStatus                          status,
                            Size                                    particleSize,
                            IReadOnlyCollection<BseFragmentData>    bseFragments,
                            IReadOnlyCollection<ClassifiedPixelData> classifiedPixels)
            {
            ParticleId = particleId;
            Status = status;
            ParticleSize = particleSize;
            // Both collections are kept as passed, and the read-only interface blocks writes only
            // through this object, not through the caller's own reference to the same collection.
            BseFragments = bseFragments;
            ClassifiedPixels = classifiedPixels;
            }
        #endregion
        }
    }
