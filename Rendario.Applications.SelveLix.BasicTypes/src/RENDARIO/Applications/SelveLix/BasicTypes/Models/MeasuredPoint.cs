using Welteren.BasicTypes.Extensions;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.Databases;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    /// <summary>
    /// A measured X-ray spectrum point. Its represented-region mask is persisted only as
    /// LZ4-compressed bits in _rawMaskData and is unpacked on demand by Mask.
    /// </summary>
    [Table("MeasuredPoints")]
    public class MeasuredPoint : ICompressedXrayMaskSource
    {
        public const string RepresentedRegionMaskColumnName = "RepresentedRegionMaskBitfieldLZ4";

        /// <summary>
        /// Only for serialization poke testing - not intendeded for true use
        /// </summary>
        [Obsolete]
        public static MeasuredPoint CreateAnonymouseForUnitTest()
        {
            return new MeasuredPoint(
                DatabaseGuidFactory.NextSequentialGuid(),
                new Point(0, 1), //tileid
                new Point(2, 3), //pos
                new Rectangle(4, 5, 8, 8),
                null,
                null,
                9,
                10,
                11,
                false);
        }

        public static MeasuredPoint CreateNew(Point tileId, Point position, Rectangle representedRegion, byte[,,] representedRegionMask, MeasuredSpectrum spectrum, int rawSpectrumId, double liveTime, double realTime) {
            var id = DatabaseGuidFactory.NextSequentialGuid();
            return new MeasuredPoint(id, tileId, position, representedRegion, representedRegionMask, spectrum, rawSpectrumId, liveTime, realTime, false);
        }

        public static MeasuredPoint CreateExisting(Guid measuredPointId, Point tileId, Point position, Rectangle representedRegion, byte[,,] representedRegionMask, MeasuredSpectrum spectrum, int rawSpectrumId, double liveTime, double realTime, bool isLongCountAcquisition) {
            return new MeasuredPoint(measuredPointId, tileId, position, representedRegion, representedRegionMask, spectrum, rawSpectrumId, liveTime, realTime, isLongCountAcquisition);
        }

        public static MeasuredPoint CreateExistingWithEncodedMask(Guid measuredPointId, Point tileId, Point position, Rectangle representedRegion, byte[] databaseEncodedRepresentedRegionMask, MeasuredSpectrum spectrum, int rawSpectrumId, double liveTime, double realTime, bool isLongCountAcquisition)
        {
            // The mask is passed as null here so the setter does not run; the encoded bytes are
            // then attached as they are, with no decoding or size check.
            var ret = CreateExisting(measuredPointId, tileId, position, representedRegion, null, spectrum, rawSpectrumId, liveTime, realTime, isLongCountAcquisition);
            if (databaseEncodedRepresentedRegionMask != null) {
                ret._rawMaskData = databaseEncodedRepresentedRegionMask;
            }
            return ret;
        }

        /// <summary>
        /// RepresentedRegionBounds must be set before the mask, because the mask setter sizes and
        /// validates the data against RepresentedRegion.
        /// </summary>
        private MeasuredPoint(Guid id, Point tileId, Point position, Rectangle representedRegion, byte[,,] representedRegionMask, MeasuredSpectrum spectrum, int rawSpectrumId, double liveTime, double realTime, bool isLongCountAcquisition)
            : this()
        {
            Id = id;
            TileX = tileId.X;
            TileY = tileId.Y;
            PositionX = position.X;
            PositionY = position.Y;
            RepresentedRegionBounds = new Bounds(representedRegion);
            Mask.RepresentedRegionMask = representedRegionMask;
            MeasuredSpectrum = spectrum;
            RawSpectrumId = rawSpectrumId;
            LiveTime = liveTime;
            RealTime = realTime;
            IsLongAcquisition = isLongCountAcquisition;            
        }

        // Make EF happy
        protected MeasuredPoint()
        {
            QuantifiedElements = new List<QuantifiedElement>();
            // Mask holds a reference back to this point and reads _rawMaskData and
            // RepresentedRegion from it on every access.
            Mask = new XrayMask(this);
        }

        public void SetSpectrum(MeasuredSpectrum spectrum)
        {
            MeasuredSpectrum = spectrum;
        }

        public Guid Id { get; protected set; }

        public Point TileId
        {
            get
            {
                return new Point(this.TileX, this.TileY); 
            }
        }

        public Point Position
        {
            get 
            {
                return new Point(this.PositionX, this.PositionY);
            }
        }

        public virtual int TileX { get; protected set; }
        public virtual int TileY { get; protected set; }
        public virtual int PositionX { get; protected set; }
        public virtual int PositionY { get; protected set; }
        public virtual double LiveTime { get; set; }
        public virtual double RealTime { get; set; }
        public virtual int RawSpectrumId { get; set; }
        public virtual bool IsLongAcquisition { get; set; }
        public virtual int Width { get; }
        public virtual int Height { get; }

        [NotMapped]
        public MeasuredSpectrum MeasuredSpectrum { get; protected set; }

        public virtual List<QuantifiedElement> QuantifiedElements { get; protected set; }
        public virtual Rendario.Applications.SelveLix.BasicTypes.Models.Classification.PixelClassification PixelClassification { get; protected set; }

        [Obsolete]
        public void SetPixelClassificationForTests(Rendario.Applications.SelveLix.BasicTypes.Models.Classification.PixelClassification p) {
            if (this.PixelClassification != null) {
                throw new System.FieldAccessException("It seems like you're trying to set the pixel classification when it's already set. This function si intended for unit tests to populate a restricted field purely for unittests, not for production code");
            }
            this.PixelClassification = p;
        }

        [NotMapped]
        public Rectangle RepresentedRegion
        {
            get
            {
                // When any bound is missing, the point stands for a single pixel at its own
                // position.
                return this.RepresentedRegionBounds.HasValues ? (Rectangle)this.RepresentedRegionBounds : new Rectangle(this.Position, new Size(1, 1));
            }
        }

        /// <summary>
        /// Stored as a serialized Database column. Converted on the fly to Rectangle but retained as this as MeasuredSpectrum's have no
        /// concept of Rectangle, only X, Y, W, And H.
        /// </summary>
        public virtual Bounds RepresentedRegionBounds { get; protected set; }

        [Column(MeasuredPoint.RepresentedRegionMaskColumnName)]
        public virtual byte[] _rawMaskData { get; set; }

        [NotMapped]
        public XrayMask Mask { get; } 

        /// <summary>
        /// The mask data stored in the database can be a full width/ height mask or a single 1x1, we clip the data
        /// when added to the model into an expected mask. However when saving out a partial region as the measured point
        /// we reduce the data stored so as the measured point will appear as a 1x1 (or more if a word of data has holes)
        /// again this means all saved masks will be clipped
        /// 
        /// What this function does though is for a given region, like a map export we overlay the expected
        /// values for all regions, even 1x1 regions so this function offers masks that can cope with overlaying
        /// arbitrary points across the map which we need for very small maps where a measured point only covers a
        /// 1x1 region and those will need to be overlapped on the final measured spectrum distribution.
        /// 
        /// It's the equivalent of databaseEntry.RegionMask = ExtendArraySize(databaseEntry.RegionMask)
        /// </summary>
        /// <param name="xrayRegion"></param>
        /// <param name="measuredPointGlobalBounds"> Bounds in global coordinates to the measured point when tiles are shifted in X and Y.</param>
        /// <returns></returns>
        public byte[,,] CreateRepresentedRegionMaskClippedByVisibleTiles(IImageRegion xrayRegion, Rectangle measuredPointGlobalBounds)
        {
            var inputRepresentedRegionMask = this.Mask.RepresentedRegionMask;
            return XrayMaskFactory.CreateRepresentedRegionMaskClippedByVisibleTiles(xrayRegion, measuredPointGlobalBounds, inputRepresentedRegionMask);
        }

        public bool InsideMask(Point globalPoint) {
            var mask = this.Mask.RepresentedRegionMask;
            if (mask != null) {
                var bounds = this.RepresentedRegionBounds;
                // The mask is indexed relative to the top-left of the stored bounds, e.g. global
                // (105, 42) with MinX 100 and MinY 40 gives mask (5, 2). With a mask present, all
                // four bounds must have values or .Value throws.
                var maskPoint = new Point(globalPoint.X - bounds.MinX.Value, globalPoint.Y - bounds.MinY.Value);
                int maskWidth, maskHeight, bands;

                mask.DimensionsAsWidthHeightBands(out maskWidth, out maskHeight, out bands);

                return (maskPoint.X >= 0) &&
                    (maskPoint.X < maskWidth) &&
                    (maskPoint.Y >= 0) &&
                    (maskPoint.Y < maskHeight) &&
                    (mask[maskPoint.Y, maskPoint.X, 0] != 0);
            }
            else 
            {
                // No stored mask means every pixel of the region counts, because the setter drops
                // masks that are fully set.
                return true;
            }
        }

        public override string ToString() {
            return $"Id: {this.Id}, TileId: {this.TileId}, Position: {this.Position}";
        }

        public void ShiftTile(int tileOffsetX, int tileOffsetY)
        {
            // Only the tile indices move; the position and the represented-region bounds stay
            // unchanged.
            this.TileX = this.TileX + tileOffsetX;
            this.TileY = this.TileY + tileOffsetY;
        }

        [ComplexType]
        public class Bounds 
        {
            public Bounds(Rectangle region) {
                this.MinX = region.Left;
                // Right and Bottom are exclusive, so a 4,5,8,8 rectangle stores MaxX 12 and MaxY
                // 13, and the cast back gives width 8 and height 8 again.
                this.MaxX = region.Right;
                this.MinY = region.Top;
                this.MaxY = region.Bottom;
            }

            //EF uses this via reflection
            public Bounds() { }

            public static explicit operator Rectangle(Bounds bounds) 
            {               
                // Throws when any bound is null; check HasValues first.
                return new Rectangle(bounds.MinX.Value, bounds.MinY.Value, bounds.MaxX.Value - bounds.MinX.Value, bounds.MaxY.Value - bounds.MinY.Value);
            }

            public int? MinX { get; set; }
            public int? MaxX { get; set; }
            public int? MinY { get; set; }
            public int? MaxY { get; set; }

            public bool HasValues {
                get {
                    return this.MinX.HasValue && this.MaxX.HasValue && this.MinY.HasValue && this.MaxY.HasValue;
                }
            }
        }
    }
}
