/*
 * An entity for the classification result of one measured point, sharing its primary key with
 * MeasuredPoint. It stores count rate, confidence, dominant compositional range, global position,
 * area, bounding region and a compressed mask. Composition is persisted as a JSON string.
 * EncodedComposition decodes that string lazily into a cached list, and its setter rewrites the
 * cache and the JSON together. The public constructor builds the composition from an analysis
 * result, while CreateFromDatabase injects the raw JSON and mask bytes without decoding them. Both
 * paths run the protected constructor, which creates the XrayMask wrapper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Newtonsoft.Json;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Classification
{
    [Table("PixelClassifications")]
    public class PixelClassification : ICompressedXrayMaskSource
    {
        /// <summary>
        /// Chains to this() first, so Mask already exists when the mask array is assigned at the
        /// end.
        /// </summary>
        public PixelClassification(Guid measuredPointId,
            double countRate,
            double analysisConfidence,
            IReadOnlyDictionary<SolidSolutionCompositionalRangeId, CompositionResult> composition,
            ICompositionalRange dominantCompositionalRange,
            Point globalPosition,
            Rectangle globalRepresentedRegion,
            double areaMicronSq,
            byte[,,] mask) : this()
        {
            MeasuredPointId = measuredPointId;
            CountRate = countRate;
            // Confidence is stored rounded to three decimals, e.g. 0.98765 becomes 988/1000 =
            // 0.988.
            AnalysisConfidence = Math.Round(1000.0 * analysisConfidence) / 1000.0;
            // When the dominant range is the unclassified one, the supplied composition is ignored
            // and replaced by a single entry with value 1 and no species position.
            if (dominantCompositionalRange.Id == SolidSolutionCompositionalRangeId.Unclassified.CompositionalRange.Id)
            {
                EncodedComposition =
                    new List<PixelEncodedComposition>()
                    {
                        new PixelEncodedComposition()
                        {
                            CompositionalRangeId = dominantCompositionalRange.Id,
                            RangeName = dominantCompositionalRange.Name,
                            SolidSolution = SolidSolutionCompositionalRangeId.Unclassified.SolidSolutionName.AsString,
                            Value = 1,
                            SpeciesPosition = null
                        }
                    };
            }
            else
            {
                // Assigning through the EncodedComposition setter also serialises the list into
                // CompositionStore. Each concentration is rounded to three decimals (0.12345 to
                // 0.123), and a species position is rounded only when present.
                EncodedComposition = composition.Select(kvp => new PixelEncodedComposition()
                {
                    CompositionalRangeId = kvp.Key.CompositionalRange.Id,
                    RangeName = kvp.Key.CompositionalRange.Name,
                    SolidSolution = kvp.Key.SolidSolutionName.AsString,
                    Value = Math.Round(1000 * kvp.Value.Concentration) / 1000,
                    SpeciesPosition = kvp.Value.Position?.RoundTo3Digits()
                }).ToList();
            }
            DominantCompositionalRangeId = dominantCompositionalRange.Id;
            GlobalPositionX = globalPosition.X;
            GlobalPositionY = globalPosition.Y;
            GlobalRepresentedRegionBounds = new GlobalBounds(globalRepresentedRegion);
            AreaMicronSq = areaMicronSq;

            // The uncompressed array is handed to the mask wrapper, which was created for this
            // instance by the chained constructor.
            this.Mask.RepresentedRegionMask = mask;
        }
        /// <summary>
        /// not for use outside
        /// </summary>
        protected PixelClassification()
        {
            // The wrapper gets this instance as its ICompressedXrayMaskSource.
            this.Mask = new XrayMask(this);
        }

        /// <summary>
        /// No JSON is decoded here; CompositionStore is decoded on the first read of
        /// EncodedComposition. AnalysisConfidence is taken as stored, without rounding. Null bounds
        /// arguments leave GlobalRepresentedRegionBounds without values, so GlobalRepresentedRegion
        /// falls back to a 1x1 rectangle.
        /// </summary>
        public static PixelClassification CreateFromDatabase(Guid id, double? analysisConfidence, double countRate, string encodedCompositionAsJson, Guid dominantCompositionRangeId, int globalPositionX, int globalPositionY, double areaMicronSq, byte[] encodedMask, int? globalRepresentedRegionBounds_MinX, int? globalRepresentedRegionBounds_MinY, int? globalRepresentedRegionBounds_MaxX, int? globalRepresentedRegionBounds_MaxY)
        {
            return new PixelClassification()
            {
                MeasuredPointId = id,
                AnalysisConfidence = analysisConfidence,
                CountRate = countRate,
                CompositionStore = encodedCompositionAsJson,
                DominantCompositionalRangeId = dominantCompositionRangeId,
                GlobalPositionX = globalPositionX,
                GlobalPositionY = globalPositionY,
                AreaMicronSq = areaMicronSq,
                _rawMaskData = encodedMask,
                GlobalRepresentedRegionBounds = new GlobalBounds()
                {
                    MinX = globalRepresentedRegionBounds_MinX,
                    MinY = globalRepresentedRegionBounds_MinY,
                    MaxX = globalRepresentedRegionBounds_MaxX,
                    MaxY = globalRepresentedRegionBounds_MaxY
                }
            };
        }



        public override string ToString()
        {
            // Only the first eight characters of the GUID string are shown, to keep the text
            // short.
            return $"{MeasuredPointId.ToString().Substring(0, 8)}: ({ GlobalPositionX},{GlobalPositionY}), {AreaMicronSq}um2, {this.CompositionStore} ";
        }

        /// <summary>
        /// The same Guid is both this row's key and the foreign key to MeasuredPoint, giving at
        /// most one classification per measured point.
        /// </summary>
        [Key, Column("Id")]
        public virtual Guid MeasuredPointId { get; set; }

        [ForeignKey(nameof(MeasuredPointId))]
        public virtual MeasuredPoint MeasuredPoint { get; protected set; }

        public virtual double CountRate { get; protected set; }

        public virtual double? AnalysisConfidence { get; protected set; }
        
        [Obsolete]
        public virtual string CompositionStore { get; protected set; }

        /// <summary>
        /// TypeNameHandling.None keeps type metadata out of the JSON and stops it being used when
        /// reading.
        /// </summary>
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
            {TypeNameHandling = TypeNameHandling.None, Formatting = Formatting.None};

        /// <summary>
        /// A null store yields null, not an empty list.
        /// </summary>
        public static List<PixelEncodedComposition> DecodePixelClassificationCompositionStore(string compositionStore)
        {
            if (compositionStore == null)
                return null;

            return JsonConvert.DeserializeObject<List<PixelEncodedComposition>>(compositionStore, SerializerSettings);
        }

        [NotMapped]
        private List<PixelEncodedComposition> _compositionCache;
        [NotMapped]
        public List<PixelEncodedComposition> EncodedComposition
        {
            get
            {
                // The decoded list is cached after the first read. While CompositionStore is null
                // the cache stays null, and every read decodes again.
                if (_compositionCache == null)
                {
                    var raw = CompositionStore;
                    _compositionCache = DecodePixelClassificationCompositionStore(raw);
                }
                return _compositionCache;
            }
            set
            {
                // The setter keeps the cache and the persisted JSON in step; assigning null clears
                // both.
                _compositionCache = value;
                CompositionStore = value != null
                        ? JsonConvert.SerializeObject(value, Formatting.None)
                        : null;
            }
        }

        public virtual Guid DominantCompositionalRangeId { get; protected set; }

        [ForeignKey(nameof(DominantCompositionalRangeId))]
        public virtual CompositionalRange DominantCompositionalRange { get; protected set; }

        public Point GlobalPosition => new Point(GlobalPositionX, GlobalPositionY);

        public virtual int GlobalPositionX { get; protected set; }
        public virtual int GlobalPositionY { get; protected set; }
        public virtual double AreaMicronSq { get; protected set; }
        
        /// <summary>
        /// The complex type maps its four columns into the owning table. They are nullable because
        /// stored rows may have no bounds.
        /// </summary>
        [ComplexType]
        public class GlobalBounds
        {
            public int? MinX { get; set; }
            public int? MaxX { get; set; }

            public int? MinY { get; set; }
            public int? MaxY { get; set; }

            /// <summary>
            /// Rectangle.Right and Bottom are exclusive edges, so Max values are one past the last
            /// pixel: Rectangle(10,20,5,3) gives MinX 10, MaxX 15, MinY 20, MaxY 23.
            /// </summary>
            public GlobalBounds(Rectangle region)
            {
                MinX = region.Left;
                MaxX = region.Right;
                MinY = region.Top;
                MaxY = region.Bottom;
            }

            public GlobalBounds()
            {

            }

            /// <summary>
            /// Callers must check this before the explicit cast, because the cast reads .Value on
            /// every field.
            /// </summary>
            public bool HasValues => MinX.HasValue && MaxX.HasValue && MinY.HasValue && MaxY.HasValue;

            // Implement Explicit Cast Operator to create System.Drawing.Rectangle
            public static explicit operator Rectangle(GlobalBounds bounds)
            {
                // This reverses the constructor: width = MaxX - MinX, so (10,15,20,23) rebuilds
                // Rectangle(10,20,5,3).
                return new Rectangle(bounds.MinX.Value, bounds.MinY.Value, bounds.MaxX.Value - bounds.MinX.Value, bounds.MaxY.Value - bounds.MinY.Value);
            }

        }

        [Obsolete]
        public void SetDominantCompositionalRangeForTesting(CompositionalRange cr)
        {
            // Throws rather than replace a navigation property that is already populated.
            if (this.DominantCompositionalRange != null)
            {
                throw new FieldAccessException("Cannot set the compositional range if it's already set. this function is only intended for unit testing development and not to be used in production code");
            }

            this.DominantCompositionalRange = cr;
        }


        #region Bitfield mask

        /// <summary>
        /// The mask is persisted under this column name.
        /// </summary>
        public const string RepresentedRegionMaskColumnName = "RepresentedRegionMaskBitfieldLZ4";

        /// <summary>
        /// NOT FOR USE OUTSIDE
        /// This is used as the underlying EF accessible byte[] container for the compressed Mask.  DO NOT USE.
        /// Use RepresentedRegionMask instead, to access and set the mask using a simple 2D syntax.
        /// </summary>
        [Column(RepresentedRegionMaskColumnName)]
        public virtual byte[] _rawMaskData { get; set; }


        /// <summary>
        /// Accesses the compressed Mask as an uncompressed byte[,] array, so it can be treated like a normal 2D boolean mask
        /// </summary>
        [NotMapped]
        public XrayMask Mask { get; }
        #endregion

        /// <summary>
        /// This is the region, in global image co-ords by which this pixel classification's provenance has been traced out - i.e. these were the pixels were contributed to this measurement point in some manner
        /// </summary>
        [NotMapped]
        public Rectangle GlobalRepresentedRegion
        {
            get
            {
                // Without stored bounds the region is a single pixel at the global position, e.g.
                // (7,9) gives Rectangle(7,9,1,1).
                if (!GlobalRepresentedRegionBounds.HasValues)
                {
                    return new Rectangle(GlobalPosition, new Size(1, 1));
                }
                return (Rectangle)GlobalRepresentedRegionBounds;
            }

        }

        /// <summary>
        /// This is the same as GlobalRepresentedRegion, but retained for backwards compatbility.  It will over time be deprecated.
        /// </summary>
        [NotMapped]
        public Rectangle RepresentedRegion => GlobalRepresentedRegion;

        public virtual GlobalBounds GlobalRepresentedRegionBounds { get; protected set; }
    }
}
