using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models.Reports;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	/// <summary>
	///  A mineral grain detected and recorded during imaging.
	/// </summary>
	[Table(nameof(Grain) + "s")]
	public class Grain : IGrain
	{
		public Grain(
			Guid tilesetId, Particle particle,
			ICompositionalRange compositionalRange, Rectangle bounds,
			IReadOnlyDictionary<SolidSolutionCompositionalRangeId, ModalMinRecord.ModalValue> mineralConcentrations) : this()
		{
			// Sequential guids are used for database insert order; the background grain instead
			// uses the fixed empty guid.
			Id = DatabaseGuidFactory.NextSequentialGuid();
			CompositionalRange = compositionalRange.GetTypeSafeId.CompositionalRange;
			CompositionalRangeId = compositionalRange.Id;
			ParticleId = particle.Id;
			RegionBounds_MinX = bounds.Left;
			RegionBounds_MinY = bounds.Top;
			// Right and Bottom are exclusive edges, so for bounds at (10,20) of size 5x3 the
			// stored max is (15,23) and RegionBounds rebuilds the same 5x3 rectangle.
			RegionBounds_MaxX = bounds.Right;
			RegionBounds_MaxY = bounds.Bottom;
			MaskData = new GrainMask(Id);
			// One modal record per mineral concentration entry; the PixelArea and GreensArea
			// values are unwrapped to plain numbers.
			ModalMinRecords = mineralConcentrations.Select(kvp => new ModalMinRecord(tilesetId, kvp.Key, kvp.Value.PixelArea.Value, kvp.Value.GreensArea.Value, this)).ToList();
			// Must come after Id is set, because GrainProperties copies the grain id as its own
			// key.
			PropertyData = new GrainProperties(this);
			Associations = new List<GrainAssociation>();
		}

		public void SetProperties(
			AreaMicronsSquared pixelArea,
			AreaMicronsSquared greensArea,
			Point[] perimeter,
			LengthMicrons perimeterLengthMicrons,
			double esd,
			bool isLongAcquisition,
			WeightGrams weight,
			PointDouble grainCentroidOnStage,
			LengthMicrons maximumInscribedCircleDiameter,
			PointDouble maxInscribedCircleStageCoordinates,
			LengthMicrons equivalentCircleDiameterMicrons,
			LengthMicrons equivalentEllipseMinorAxisMicrons,
			LengthMicrons longAxisMicrons
		)
		{
			// Only the approximated perimeter is stored; the full pixel perimeter passed in is not
			// kept here.
			var approximatedPerimeter = perimeter.ConvertToPerimeterApproximation();
			PropertyData.PixelArea = pixelArea.Value;
			PropertyData.GreensArea = greensArea.Value;
			PropertyData.Perimeter = approximatedPerimeter;
			PropertyData.PerimeterLengthMicrons = perimeterLengthMicrons.Value;
			PropertyData.ESD = esd;
			PropertyData.IsLongAcquisition = isLongAcquisition;
			PropertyData.Weight = weight.Value;
			PropertyData.StageCentroid = grainCentroidOnStage;
			PropertyData.MaximumInscribedCircleDiameterMicrons = maximumInscribedCircleDiameter.Value;
			PropertyData.MaxInscribedCircleStageCoordinates = maxInscribedCircleStageCoordinates;
			PropertyData.EquivalentCircleDiameterMicrons = equivalentCircleDiameterMicrons.Value;
			PropertyData.EquivalentEllipseSizeMicrons = equivalentEllipseMinorAxisMicrons.Value;
			PropertyData.LongAxisMicrons = longAxisMicrons.Value;
		}

		/// <summary>
		/// An empty dictionary leaves the current associations as they are instead of clearing
		/// them.
		/// </summary>
		public void SetAssociations(Dictionary<Grain, LengthMicrons> associations)
		{
			if (associations.Any())
			{
				Associations =
				  associations.Select(a => new GrainAssociation(Id, a.Key, a.Value.Value)).ToList();
			}

			// Reset first so a grain with no background neighbour reads zero rather than a stale
			// or null length.
			PropertyData.BackgroundPerimeterLengthInMicrons = 0;
			// Contact with the background is stored as an association to the grain whose id is
			// BackgroundGrainId, which is the empty guid.
			var assoc =
			  Associations.FirstOrDefault(association => association.AssociatedGrainId == BackgroundGrainId);

			if (assoc != null)
			{
				PropertyData.BackgroundPerimeterLengthInMicrons = assoc.AssociationLength;
			}
		}

		[Obsolete("Use public constructor!")]
		protected Grain()
		{
			ModalMinRecords = new List<ModalMinRecord>();
		}

		/// <summary>
		/// The empty guid is reserved for the single background grain, so no real grain may use it.
		/// </summary>
		public static Guid BackgroundGrainId => Guid.Empty;

		[Obsolete(nameof(SetCompositionalRange) + ": Should only be used in testing now.")]
		public void SetCompositionalRange(CompositionalRange compositionalRange)
		{
			CompositionalRangeId = compositionalRange.Id;
			CompositionalRange = compositionalRange;
		}

		public static Grain CreateBackgroundGrain(IMineralDatabase mineralDatabase, Guid tilesetId)
		{
			var particle = Particle.CreateBackgroundParticle(tilesetId);
			// Uses the first compositional range of the background mineral; throws if that
			// definition has none.
			var chunkMineralComponent = mineralDatabase.BackgroundMineralDefinition.CompositionalRanges.First();
			// The parameterless constructor is used so the fixed id can be set; the masks, records
			// and properties are then made the same way as the public constructor does.
			var grain = new Grain
			{
				Id = BackgroundGrainId,
				CompositionalRange = chunkMineralComponent,
				CompositionalRangeId = chunkMineralComponent.Id,
				ParticleId = particle.Id,
				Particle = particle,
				RegionBounds_MinX = 0,
				RegionBounds_MinY = 0,
				RegionBounds_MaxX = 0,
				RegionBounds_MaxY = 0
			};
			// Created after the object initialiser so the mask key is the already-assigned
			// background id.
			grain.MaskData = new GrainMask(grain.Id);
			grain.ModalMinRecords = new List<ModalMinRecord>();
			grain.PropertyData = new GrainProperties(grain);
			grain.Associations = new List<GrainAssociation>();
			return grain;
		}

		[Obsolete(nameof(CreateArbitraryForTests) + "Use CreateBackgroundGrain instead.")]
		public static Grain CreateArbitraryForTests()
		{
			var id = Guid.NewGuid();
			return new Grain
			{
				Id = id,
				ParticleId = Guid.NewGuid(),
				CompositionalRangeId = Guid.NewGuid(),
				ModalMinRecords = new List<ModalMinRecord>(),
				MaskData = new GrainMask(id),
			};
		}

		/// <summary>
		///		Unique Id of this grain - stable across runs and between platforms.
		/// </summary>
		[Key]
		public virtual Guid Id { get; protected set; }

		/// <summary>
		/// The Id of the parent Particle.
		/// </summary>
		public virtual Guid ParticleId { get; protected set; }

		/// <summary>
		///     Reference to the Particle this grain is in.
		/// </summary>
		public virtual Particle Particle { get; protected set; }

		/// <summary>
		/// The type safe Id of this Grain's mineralId.
		/// </summary>
		public virtual Guid CompositionalRangeId { get; protected set; }

		/// <summary>
		/// The mineral that was selected to be present in this grain.
		/// </summary>
		[ForeignKey(nameof(CompositionalRangeId))]
		public virtual CompositionalRange CompositionalRange { get; protected set; }

		/// <summary>
		///     Stores the mineral layers for the ModalMin report for each mineral that was detected in this grain.
		/// </summary>
		public virtual List<ModalMinRecord> ModalMinRecords { get; protected set; }

		/// <summary>
		///     The bounding box for this grain in absolute values.
		/// </summary>
		[NotMapped]
		public Rectangle RegionBounds => new Rectangle(RegionBounds_MinX, RegionBounds_MinY, RegionBounds_MaxX - RegionBounds_MinX, RegionBounds_MaxY - RegionBounds_MinY);

		public virtual int RegionBounds_MinX { get; protected set; }

		public virtual int RegionBounds_MinY { get; protected set; }

		public virtual int RegionBounds_MaxX { get; protected set; }

		public virtual int RegionBounds_MaxY { get; protected set; }

		public bool IsPointInGrain(int globalPositionX, int globalPositionY)
		{
			// A cheap bounding box test first, so the polygon test only runs for points inside the
			// box.
			if (!RegionBounds.Contains(globalPositionX, globalPositionY))
			{
				return false;
			}

			// Uses the rough stored perimeter, so points near the edge may be judged differently
			// from the full-resolution outline.
			return PropertyData.Perimeter.IsPointInPolygon(new Point(globalPositionX, globalPositionY));
		}

		/// <summary>
		///     Liberation mesurement routine mask data for this grain. (Used by InProcessImage)
		/// </summary>
		public virtual GrainMask MaskData { get; protected set; }

		/// <summary>
		/// Contains the properties necessary for performing analysis.
		/// </summary>
		[NotMapped]
		public IGrainProperties Properties => PropertyData;

		public virtual GrainProperties PropertyData { get; protected set; }

		public virtual List<GrainAssociation> Associations { get; protected set; }
	}

    /// <summary>
    /// Holds properties that will
    /// be used in the InProcessImage module for grain maps.
    /// </summary>
    [Table(nameof(Grain) + "Property")]
    public class GrainProperties : IGrainProperties
    {
        private readonly EncodedPointArray _perimeterEncodedField;

        /// <summary>
        /// Shares the grain's id as primary and foreign key, making this a one-to-one row with the
        /// grain.
        /// </summary>
        public GrainProperties(Grain grain) : this()
        {
            Grain = grain;
            Id = grain.Id;
            // Starts empty rather than null, so point-in-polygon and encoding work before
            // SetProperties is called.
            Perimeter = Array.Empty<Point>();
        }

        [Obsolete("Use the other constructor.")]
        protected GrainProperties()
        {
            // The encoder reads and writes the mapped string column, so Perimeter and
            // _rawPerimeterData always stay in step.
            _perimeterEncodedField = new EncodedPointArray(() => _rawPerimeterData, value => _rawPerimeterData = value);
        }

        /// <summary>
        /// The id of the grain - unique across DB and platform.
        /// </summary>
        [Key, ForeignKey(nameof(Grain))]
        public virtual Guid Id { get; protected set; }

        public virtual Grain Grain { get; protected set; }

        /// <summary>
        ///     Area, in pixels, of the grain
        /// </summary>
        public virtual double PixelArea { get; internal set; }

        /// <summary>
        ///     Area, in pixels, of the green artifact on the grain.
        /// </summary>
        public virtual double GreensArea { get; internal set; }

        /// <summary>
        /// The diameter of the circle that has an equivalent area of the mineral grain, in microns.
        /// </summary>
        public virtual double? EquivalentCircleDiameterMicrons { get; internal set; }

        /// <summary>
        /// The length of the minor axis of the ellipse that has an equivalent area of the mineral grain, in microns.
        /// </summary>
        public virtual double? EquivalentEllipseSizeMicrons { get; internal set; }

        /// <summary>
        /// The length of the mineral's long axis, in microns.
        /// </summary>
        public virtual double? LongAxisMicrons { get; internal set; }

        /// <summary>
        /// The diameter of the maximum inscribed circle that fits within the grain (but still within the selected rule-set perimeter), in microns.
        /// </summary>
        public virtual double? MaximumInscribedCircleDiameterMicrons { get; set; }

        /// <summary>
        /// The x-coordinate, on the stage, of the point which the maximum inscribed circle passes through.
        /// </summary>
        public virtual double? MaximumInscribedCircleStageX { get; protected set; }

        /// <summary>
        /// The y-coordinate, on the stage, of the point which the maximum inscribed circle passes through.
        /// </summary>
        public virtual double? MaximumInscribedCircleStageY { get; protected set; }

        /// <summary>
        ///     X coordinate of the grain centroid on the stage.
        /// </summary>
        public virtual double? StageCentroidX { get; protected set; }

        /// <summary>
        ///     Y coordinate of the grain centroid on the stage.
        /// </summary>
        public virtual double? StageCentroidY { get; protected set; }

        /// <summary>
        ///     Gets or sets the stage centroid. Returns null if either the stage x or y is null.
        /// </summary>
        /// <value>
        ///     The stage centroid.
        /// </value>
        [NotMapped]
        public PointDouble StageCentroid
        {
            get
            {
                // Both coordinates must be present; a half-set pair reads as null.
                if (StageCentroidX.HasValue && StageCentroidY.HasValue)
                {
                    return new PointDouble(StageCentroidX.Value,
                      StageCentroidY.Value);
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    // Clearing the point clears both coordinates together so they cannot get out
                    // of step.
                    StageCentroidX = StageCentroidY = null;
                    return;
                }
                StageCentroidX = value.X;
                StageCentroidY = value.Y;
            }
        }

        /// <summary>
        /// The stage coordinates of the point which the maximum inscribed circle passes through.
        /// </summary>
        [NotMapped]
        public PointDouble MaxInscribedCircleStageCoordinates
        {
            get
            {
                // As with the centroid, a point is returned only when both coordinates are stored.
                if (MaximumInscribedCircleStageX.HasValue && MaximumInscribedCircleStageY.HasValue)
                {
                    return new PointDouble(MaximumInscribedCircleStageX.Value, MaximumInscribedCircleStageY.Value);
                }

                return null;
            }

            set
            {
                if (value == null)
                {
                    MaximumInscribedCircleStageX = MaximumInscribedCircleStageY = null;

                    return;
                }

                MaximumInscribedCircleStageX = value.X;
                MaximumInscribedCircleStageY = value.Y;
            }
        }

        /// <summary>
        /// Gets or sets the background perimeter length in microns. This shows the amount that this grain touches the background.
        /// </summary>
        /// <value>
        /// The background perimeter length in microns.
        /// </value>
        public virtual double? BackgroundPerimeterLengthInMicrons { get; internal set; }

        public virtual string RenderPath { get; set; }

        /// <summary>
        ///     Simple array holding a rough approximation of the perimeter of this grain.
        /// </summary>
        /// <remarks>
        ///     This is used in contexts that ignore the need for high accuracy,
        ///     such as selection in the results viewer. Note that perimeter length
        ///     measurements use the highest quality perimeter, whose pixel-by-pixel
        ///     values are stored in the GrainBlob view and on disk in CZI files.
        /// </remarks>
        /// <remark>This class specifies an override of the column name for the database because renaming this proerty could break .czi files.</remark>
        [Column(nameof(Perimeter))]
        public virtual string _rawPerimeterData { get; set; }

        [Obsolete(nameof(GetRawPerimeterDataForBulkInsertAndYouShouldNotUseThisElsewhereWithoutCarefullyThinkingAboutItNumNuts) + ":  This property exists *only* for the benefit of the BulkInsertLoader, which need it.  Do not use this property anywhere else because it will break in the long run.")]
        public string GetRawPerimeterDataForBulkInsertAndYouShouldNotUseThisElsewhereWithoutCarefullyThinkingAboutItNumNuts()
        {
            // Returns null whenever the decoded perimeter is null, even if raw data is stored.
            return Perimeter == null ? null : _rawPerimeterData;
        }

        [NotMapped]
        public Point[] Perimeter
        {
            // Decoded from the raw string column on each read.
            get => (Point[])_perimeterEncodedField;
            set => _perimeterEncodedField.SetValue(value);
        }

        /// <summary>
        ///     Length of the perimeter in microns.
        /// </summary>
        /// <remarks>This class specifies an override of the column name for the database because renaming this proerty could break .czi files.</remarks>
        [Column("PerimeterLength")]
        public virtual double PerimeterLengthMicrons { get; internal set; }

        /// <summary>
        ///     Equivalent spherical diameter, computed by the EDS software. Follows formula:
        ///     ESD = sqrt((h2*p/a)/eta)
        ///     where
        ///     h = ratio of the perimeter length inside the grain to the total perimeter length (estimated from the disk area)
        ///     p = the perimeter length of the grain
        ///     a = the total area of the grain
        ///     eta = fitting parameter set at 1.5125754533509303
        ///     Result is in microns.
        /// </summary>
        public virtual double ESD { get; internal set; }

        /// <summary>
        /// Flags this as resulting from a long acquisition.
        /// </summary>
        public virtual bool IsLongAcquisition { get; internal set; }

        /// <summary>
        ///     Weight of the grain in grams.
        /// </summary>
        public virtual double Weight { get; internal set; }
	}

    /// <summary>
    ///     Keeps track of a Grains mask for use in edax mineral classification.
    /// </summary>
    [Table(nameof(Grain) + "s")]
    public class GrainMask : MaskBase
    {
        /// <summary>
        /// Starts with no mask data; it is filled later.
        /// </summary>
        public GrainMask(Guid grainId)
        {
            GrainId = grainId;
            // Assigns through the hidden base property, which this class redeclares so it is not
            // mapped.
            Mask = null;
        }

        [Obsolete(nameof(GrainMask) + "Do not call this constructor it is for Entity Framework.")]
        public GrainMask()
        { }

        /// <summary>
        ///  The Id of the grain this mask is associated with.
        /// </summary>
        [Key]
        public virtual Guid GrainId { get; protected set; }

        /// <summary>
        ///     The binary mask data of the current particle.
        /// </summary>
        [NotMapped]
        public new byte[,,] Mask
        {
            get
            {
                return base.Mask;
            }
            protected set
            {
                base.Mask = value;
            }
        }
    }

    public class GrainAssociation
    {
        public GrainAssociation(Guid grainId, Grain associatedGrain, double associationLengthMicrons)
        {
            // Each association has its own sequential id, separate from both grain ids.
            Id = DatabaseGuidFactory.NextSequentialGuid();
            GrainId = grainId;
            AssociatedGrain = associatedGrain;
            AssociatedGrainId = associatedGrain.Id;
            AssociationLength = associationLengthMicrons;
        }

        [Obsolete(nameof(GrainAssociation) + "Do not call this constructor it is for Entity Framework.")]
        protected GrainAssociation()
        { }

        [Key]
        public virtual Guid Id { get; protected set; }

        public virtual Guid GrainId { get; protected set; }

        public virtual Guid AssociatedGrainId { get; protected set; }

        [ForeignKey(nameof(AssociatedGrainId))]
        public virtual Grain AssociatedGrain { get; protected set; }

        public virtual double AssociationLength { get; protected set; }

        /// <summary>
        /// True when a grain is linked to itself, which SetAssociations does not guard against.
        /// </summary>
        [NotMapped]
        public bool AssociationBugDetected => GrainId == AssociatedGrainId;
    }
}
