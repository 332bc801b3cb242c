/*
 * Represents an image region with one dominant compositional range, holding its bounds, perimeter,
 * pixel count, compressed mask, a volume and weight entry per range, and links to other regions.
 * Instances come from the main constructor for classified grains, from CreatePorosityDominantPoint
 * for porosity regions, or from Background for an empty placeholder. Equality and hashing use Id
 * alone, so points with equal Ids are interchangeable as dictionary keys.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Models;
    using Models.Classification;
    using MineralDatabase;
    using Welteren.BasicTypes;
    using Welteren.Utils.Common.Databases;
    using Rendario.Applications.SelveLix.Report.Types;
    using SolidSolutions;

    /// <summary>
    /// Contains information about an area of an image that contains the same dominant mineral / compositional
    /// range.
    /// </summary>
    public class DominantPoint : IDominantPoint, IEquatable<DominantPoint>
    {
        public DominantPoint
        (
            IMineralDatabase mineralDatabase,
            IClassifiedGrainPoint classifiedGrainPoint,
            Rectangle regionBounds,
            Point[] perimeter,
            long pixelCount,
            IPropertyCalculator propertyCalculator,
            byte[,,] mask
        )
        {
            // A new sequential Guid per instance gives the identity that Equals and GetHashCode
            // rely on.
            Id = DatabaseGuidFactory.NextSequentialGuid();
            DominantCompositionalRange = classifiedGrainPoint.DominantCompositionalRange;
            // The first two dimensions of the mask size the storage; the third holds the layers.
            Mask = new CompressedMaskStorageOpenCv(mask.GetLength(0), mask.GetLength(1), mask);
            // For each encoded entry, pixels = fraction × pixelCount, area comes from the
            // calculator, and weight = area × density; e.g. a fraction of 0.25 with 400 pixels
            // gives 100 pixels.
            ModalMineralogy = classifiedGrainPoint.Composition.Value.AsTypeSafeComposition(mineralDatabase, pixelCount,propertyCalculator);
            RegionBounds = regionBounds;
            PixelCount = pixelCount;
            Perimeter = perimeter;
            Associations = new Dictionary<IDominantPoint, LengthMicrons>();
            // This must come after the ModalMineralogy assignment because
            // DoesPixelContainASingleMineralOnly reads it. The long-acquisition flag survives only
            // when exactly one range was found.
            IsLongAcquisition = classifiedGrainPoint.IsLongAcquisition && DoesPixelContainASingleMineralOnly;
        }

        /// <summary>
        /// Needs no mineral database: the single modal entry is porosity with fraction 1.0, the
        /// full pixel count, its area, and weight = area × porosityDensity.
        /// </summary>
        public static DominantPoint CreatePorosityDominantPoint(
            CompositionalRange porosityCompositionalRange,
            Rectangle regionBounds,
            Point[] perimeter,
            long pixelCount, 
            IPropertyCalculator propertyCalculator,
            byte[,,] mask,
            Densitygcm3 porosityDensity )
        {
            var area = propertyCalculator.CalculateAreaInMicronsSquared(pixelCount);
            var weight = area * porosityDensity;

            return new DominantPoint
            {
                Id = DatabaseGuidFactory.NextSequentialGuid(),
                
                DominantCompositionalRange = porosityCompositionalRange.GetTypeSafeId,
                Mask = new CompressedMaskStorageOpenCv(mask.GetLength(0), mask.GetLength(1), mask),
                ModalMineralogy = new Dictionary<SolidSolutionCompositionalRangeId, VolumeWeight>
                {
                    {
                        SolidSolutionCompositionalRangeId.Porosity,
                        new VolumeWeight(1.0, pixelCount, area.Value, weight.Value)
                    }
                },
                RegionBounds = regionBounds,
                PixelCount = pixelCount,
                Perimeter = perimeter,
                Associations = new Dictionary<IDominantPoint, LengthMicrons>(),
                IsLongAcquisition = false
            };
        }

        // required for serialization
        private DominantPoint()
        {
            // The serializer path sets nothing except an empty 0×0 mask, so Mask is non-null
            // before the serializer fills the properties.
            Mask = new CompressedMaskStorageOpenCv(0, 0);
        }

        /// <summary>
        /// Uses the first compositional range of the background mineral and throws through First if
        /// there is none. Every Background instance shares the same Id and so compares equal. It
        /// has no pixels, perimeter or modal entries, and its mask is the empty one from the
        /// private constructor.
        /// </summary>
        public static DominantPoint Background(IMineralDatabase mineralDatabase)
        {
            var compositionalRange = mineralDatabase.BackgroundMineralDefinition.CompositionalRanges.First();
            return new DominantPoint
            {
                Id = Guid.Empty,
                DominantCompositionalRange = compositionalRange.GetTypeSafeId,
                ModalMineralogy = new Dictionary<SolidSolutionCompositionalRangeId, VolumeWeight>(),
                Associations = new Dictionary<IDominantPoint, LengthMicrons>(),
                PixelCount = 0,
                Perimeter = new Point[0],
                RegionBounds = Rectangle.Empty,
                IsLongAcquisition = false,
            };
        }

        /// <summary>
        /// Zero entries, as in Background, give false.
        /// </summary>
        public bool DoesPixelContainASingleMineralOnly => ModalMineralogy.Count == 1;

        public Guid Id { get; private set; }

        public SolidSolutionCompositionalRangeId DominantCompositionalRange { get; private set; }

        public Rectangle RegionBounds { get; private set; }

        public Point[] Perimeter { get; private set; }

        public long PixelCount { get; private set; }

        public double GreensCount => 0;

        public bool IsLongAcquisition { get; private set; }

        public IReadOnlyDictionary<SolidSolutionCompositionalRangeId, VolumeWeight> ModalMineralogy { get; private set; }

        /// <summary>
        /// This is the only property with a public setter, so callers replace the map after
        /// construction; keys compare by Id.
        /// </summary>
        public IReadOnlyDictionary<IDominantPoint, LengthMicrons> Associations { get; set; }

        /// <summary>
        /// Returns a byte[x,y, N] where N is the mineral layers.
        /// </summary>
        public ICompressedMaskStorage Mask { get; private set; }

        public bool Equals(DominantPoint other)
        {
            if (ReferenceEquals(this, other))
                return true;

            if (ReferenceEquals(other, null))
                return false;

            // A different runtime type, such as a subclass, is unequal even when the Id matches.
            if (GetType() != other.GetType())
                return false;

            // Only Id is compared, so all other fields may differ.
            return Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            // Anything that is not a DominantPoint becomes null through as and compares unequal.
            return Equals(obj as DominantPoint);
        }

        // ReSharper disable once NonReadonlyMemberInGetHashCode
        public override int GetHashCode()
        {
            // This matches Equals, which also uses only Id.
            return Id.GetHashCode();
        }
    }

    public static class DominantPointExtensions
    {
        /// <summary>
        /// Gets a copy of the ICompressedMaskStorage ByteMask array
        /// </summary>
        /// <param name="dominantPoint">The DominantPoint to create a copy of the mask from</param>
        /// <returns>An copied byte array which can be safely modified without affecting the original mask data</returns>
        public static byte[,,] MaskCopy(this IDominantPoint dominantPoint)
        {
            return dominantPoint.Mask.AsOpenCvMask;
        }
    }
}
