/*
 * Persisted record of one measurement tile set: microscope configuration, pixel spacings, dwell
 * times, tile and scan sizes, sample description fields and processing results. The public
 * constructor chains to the protected one, which creates the empty child lists, and then calls
 * Update to fill in the acquisition settings. Update also clears the stitch information and the
 * classified recipe, and clearing the recipe also clears LastModified. The database keeps several
 * values as strings or Guids, including measurement mode, sample type, recipe id and
 * quantification parameters. These are exposed through unmapped properties that parse or serialize
 * on every access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models.Reports;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Welteren.BasicTypes.Models.Classification;
using Welteren.Report.Types;
using Newtonsoft.Json;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public class TileSet
    {
        #region Constructor

        public TileSet(Guid id, ISemConfiguration systemConfiguration, double bsePixelSizeMicrons, double mnFWHMKeV, 
            double edsPixelSpacingMicrons, double backgroundBseThreshold, double bseDwellTimeMicroseconds,
            double edsDwellTimeMilliseconds, double tileWidthMicrons, double tileHeightMicrons, int tileSizePixels, double totalHorizontalMicrons, 
            double totalVerticalMicrons) : this()
        {
            Id = id;
            Update(systemConfiguration, bsePixelSizeMicrons, mnFWHMKeV, edsPixelSpacingMicrons, backgroundBseThreshold,
                    bseDwellTimeMicroseconds, edsDwellTimeMilliseconds, tileWidthMicrons, tileHeightMicrons, tileSizePixels, totalHorizontalMicrons,
                    totalVerticalMicrons);
            PorosityThreshold = (int)Math.Floor(backgroundBseThreshold); //backgroundBseThreshold almost always comes in at 127.5, and the processing is cleaner when this is 127. When this value came from sam code it was always ceilinged, therefore we floor it so we will have backwards compatibilty with our algorithm results. (NM-692).
            // SampleType and the quantification parameters are set only here, not in Update, so
            // calling Update again keeps them. Assigning a new ElementalQuantificationParameters
            // serializes it into ZafParams, which leaves ZafParams non-null.
            SampleType = SampleType.Particles;
            DecodedElementalQuantificationParams= new ElementalQuantificationParameters();
        }

        /// <summary>
        /// Overwrites the acquisition settings from the configuration and the arguments, and drops
        /// any stitch result. StitchInformationStore becomes null, so IsUnStitched reads true.
        /// Setting ClassifiedRecipeId to null empties its store and resets LastModified to null.
        /// tileSizePixels sets only TileWidthPixels, and a null systemConfiguration throws on first
        /// access.
        /// </summary>
        public void Update(ISemConfiguration systemConfiguration, double bsePixelSizeMicrons, double mnFWHMKeV,
            double edsPixelSpacingMicrons, double backgroundBseThreshold, double bseDwellTimeMicroseconds,
            double edsDwellTimeMilliseconds, double tileWidthMicrons, double tileHeightMicrons, int tileSizePixels, 
            double totalHorizontalMicrons, double totalVerticalMicrons)
        {
            SemType = systemConfiguration.SemType;
            XRayDetectorModel = systemConfiguration.XrayDetector;
            BeamVoltageKeV = systemConfiguration.BeamVoltageKV;
            BsePixelSpacingMicrons = bsePixelSizeMicrons;
            MnFWHMKeV = mnFWHMKeV;
            EdsPixelSpacingMicrons = edsPixelSpacingMicrons;
            BackgroundBseThreshold = backgroundBseThreshold;
            BseDwellTimeMicroseconds = bseDwellTimeMicroseconds;
            EdsDwellTimeMilliseconds = edsDwellTimeMilliseconds;
            TileWidthMicrons = tileWidthMicrons;
            TileHeightMicrons = tileHeightMicrons;
            TileWidthPixels = tileSizePixels;
            TotalHorizontalMicrons = totalHorizontalMicrons;
            TotalVerticalMicrons = totalVerticalMicrons;

            StitchInformationStore = null;

            ClassifiedRecipeId = null;
        }

        /// <summary>
        /// Runs first for the public constructor through this(), so the four child lists are never
        /// null on a newly built object.
        /// </summary>
        protected TileSet()
        {
            RegionsOfInterest = new List<RegionOfInterest>();
            Fiducials = new List<Fiducial>();
            StagePositions = new List<StagePosition>();
            ReclassifyActions = new List<ReclassifyActions>();
        }

        #endregion

        #region Properties

        public virtual Guid Id { get; protected set; }
        public virtual string SemType { get; protected set; }
        public virtual double BeamVoltageKeV { get; protected set; }
        public virtual string XRayDetectorModel { get; protected set; }
        public virtual double? MnFWHMKeV { get; protected set; }
        public virtual List<Fiducial> Fiducials { get; protected set; }
        public virtual List<StagePosition> StagePositions { get; protected set; }

        public virtual List<ReclassifyActions> ReclassifyActions { get; protected set; }

        [NotMapped]
        public Dictionary<ReclassifyActions.ReclassifyAction, string> RequestedReclassifyActions
        {
            // Builds a fresh dictionary on each read. When an action appears more than once, the
            // first entry's parameters win: entries for action A with "p1" and then "p2" give A
            // mapped to "p1".
            get
            {
                var result = new Dictionary<ReclassifyActions.ReclassifyAction, string>();

                foreach (var ra in ReclassifyActions)
                {
                    if (result.ContainsKey(ra.Action) == false)
                    {
                        result.Add(ra.Action, ra.Parameters);
                    }
                }

                return result;
            }
        }



        /// <summary>
        /// Mapped to the PixelSizeMicrons column; the constructor's bsePixelSizeMicrons argument
        /// lands here.
        /// </summary>
        [Column("PixelSizeMicrons")]
        public virtual double BsePixelSpacingMicrons { get; protected set; }
        public virtual double? EdsPixelSpacingMicrons { get; protected set; }
        public virtual double? BackgroundBseThreshold { get; set; }
        public virtual double? BseDwellTimeMicroseconds { get; protected set; }
        public virtual double? EdsDwellTimeMilliseconds { get; protected set; }
        public virtual double? TileWidthMicrons { get; protected set; }
        public virtual double? TileHeightMicrons { get; protected set; }
        public virtual int? TileWidthPixels { get; protected set; }
        public virtual double? TotalHorizontalMicrons { get; protected set; }
        public virtual double? TotalVerticalMicrons { get; protected set; }
        public virtual DateTime? LastModified { get; protected set; }
        /// <summary>
        /// Uses local time from DateTime.Now. The ClassifiedRecipeId setter calls this whenever a
        /// recipe is assigned.
        /// </summary>
        public void SetLastModifiedToNow()
        {
            LastModified = DateTime.Now;
        }

        public virtual string Survey { get; set; }
        public virtual string SurveyDescription { get; set; }
        public virtual string Sample { get; set; }
        public virtual string SampleDescription { get; set; }
        public virtual string SizeFraction { get; set; }
        public virtual string MineralogyProject { get; set; }
        public virtual double SampleWeight { get; set; }
        public virtual string Description { get; set; }
        public virtual bool? SkipEdgeParticles { get; set; }
        public virtual TilesetMetadata Metadata { get; protected set; }
        public virtual DateTime? MeasurementStartTime { get; set; }
        public virtual double ElapsedAcquisitionTime { get; set; }
        public virtual string AdditionalTags { get; set; }
        public virtual string Replicate { get; set; }
        public virtual double? SizeFractionWeight { get; set; }
        public virtual double? Depth { get; set; }
        public virtual string DepthUnits { get; set; }

        public virtual double ElapsedClassificationTime { get; set; }

        /// <summary>
        /// Writes the raw column text and bypasses the MeasurementMode setter. A text that matches
        /// no member can be stored this way, and MeasurementMode then reads Unknown.
        /// </summary>
        [Obsolete("Use MeasurementMode instead, only UTsShouldProbablyUse this!")]
        public void SetMeasurementModeStoreForUnitTestOnlyButNeverUseThisInProductionCode(string value)
        {
            MeasurementModeStore = value;
        }

        [Column("MeasurementMode")]
        protected virtual string MeasurementModeStore { get; set; }

        /// <summary>
        /// FullImage and Grid share the value 0, and Particle and Centroid share 1. Parsing either
        /// name gives the same value, and the setter stores whichever name ToString returns for it.
        /// </summary>
        public enum MeasurementModes
        {
            Grid = 0,
            Centroid,
            Hybrid,
            Unknown,
            FullImage = Grid,
            Particle = Centroid
        }

        [NotMapped]
        public MeasurementModes MeasurementMode
        {
            // Parses the column without regard to case. Null, or a name that matches no member,
            // reads as Unknown.
            get
            {
                MeasurementModes result;
                return (MeasurementModeStore != null && Enum.TryParse(MeasurementModeStore, true, out result))
                    ? result
                    : MeasurementModes.Unknown;
            }
            set
            {
                MeasurementModeStore = value.ToString();
            }
        }

        public virtual int PixelsXrayed { get; protected set; }

        public virtual List<RegionOfInterest> RegionsOfInterest { get; protected set; }

        [NotMapped]
        public RegionOfInterest MeasurementRegionOfInterest => 
            RegionsOfInterest.SingleOrDefault(r => r.RoiNumber == RegionOfInterest.EntireMeasurementRoiCode);

        [NotMapped]
        public List<RegionOfInterest> ClassifiedRegionsOfInterest => 
            RegionsOfInterest.FindAll(r => r.RoiNumber == RegionOfInterest.ClassifiedRoiCode);

        public void SetPixelsXrayed(int numXrayPoints)
        {
            PixelsXrayed = numXrayPoints;
        }

        [NotMapped]
        public bool NumPixelsXrayedKnown => PixelsXrayed > 0;

        /// <summary>
        /// Guid.Empty in this column stands for no recipe, and ClassifiedRecipeId maps it to and
        /// from null.
        /// </summary>
        [Column("ClassifiedRecipeId")]
        protected virtual Guid ClassifiedRecipeIdStore { get; set; }

        /// <summary>
        /// Passes the stored Guid to RecipeId through its IIdSource interface, so a RecipeId can be
        /// rebuilt from the column.
        /// </summary>
        private class RecipeIdSource : RecipeId.IIdSource
        {
            public RecipeIdSource(Guid guid)
            {
                Guid = guid;
            }

            public Guid Guid { get; private set; }
        }

        [NotMapped]
        public RecipeId ClassifiedRecipeId 
        {
            // Builds a new RecipeId on every read, or returns null when the store holds
            // Guid.Empty.
            get
            {
                if (ClassifiedRecipeIdStore == Guid.Empty)
                {
                    return null;
                }

                return new RecipeId(new RecipeIdSource(ClassifiedRecipeIdStore));
            }
            // Setting null clears both the store and LastModified. Setting a recipe stores its
            // AsGuid and stamps LastModified with the current time.
            set
            {
                if (value == null)
                {
                    ClassifiedRecipeIdStore = Guid.Empty;
                    LastModified = null;
                }
                else
                {
                    ClassifiedRecipeIdStore = value.AsGuid;

                    SetLastModifiedToNow();
                }
            }
        }
        public virtual int? PorosityThreshold { get; set; }

        [Column("SampleType")]
        protected virtual string SampleTypeStore { get; set; }

        [NotMapped]
        public SampleType SampleType
        {
            get
            {
                SampleType result = default;
                var sampleTypeValid = SampleTypeStore != null && Enum.TryParse(SampleTypeStore, true, out result);
                // Unset or unparsable values fall back to Particles (bulk crushed), matching the constructor
                // default.
                return sampleTypeValid ? result : SampleType.Particles;
            }
            // Stores the enum name, which the getter parses back without regard to case.
            set { SampleTypeStore = value.ToString(); }
        }

        /// <summary>
        /// Holds the quantification parameters as JSON text. Because the setter is private, only
        /// DecodedElementalQuantificationParams writes it.
        /// </summary>
        public virtual string ZafParams {
            get;
            private set;
        }

        /// <summary>
        /// Used for determining if eds analysis of the tileset has been performed or if consumers of tileset results
        /// need to wait for some more acquisitions to complete.
        /// 
        /// 
        /// This works around an issue with loading a tileset result with which has a type of Ferrite but with no
        /// corresponding eds results in the tileset.id = eds.tileset_id rdbms results set.
        /// The default value of false is an indicator that a WIP tileset is being loaded as no recalibrations have been performed.
        /// If a calibration tileset is found the tileset is loaded to the end of the calibration tileset run instead of the first
        /// chronological occurance of a ferrite.
        /// </summary>
        public virtual bool IsEdsCalibrationRun { get; set; }

        #endregion

        #region Computed Properties

        [NotMapped]
        public ElementalQuantificationParameters DecodedElementalQuantificationParams
        {
            // Deserializes ZafParams on every read, so each read returns a separate object.
            // Changes to that object persist only when it is assigned back through the setter. A
            // null ZafParams reads as ElementalQuantificationParameters.Empty.
            get
            {
                return ZafParams != null
                    ? JsonConvert.DeserializeObject<ElementalQuantificationParameters>(ZafParams)
                    : ElementalQuantificationParameters.Empty;
            }
            set
            {
                // A null value is stored as the serialized Empty parameters, so ZafParams stays
                // non-null after any assignment.
                ZafParams = JsonConvert.SerializeObject(value ?? ElementalQuantificationParameters.Empty);
            }
        }

        #endregion

        #region Image and Stitch Info

        [Column("StitchInformation")]
        public virtual string StitchInformationStore { get; set; }

        [NotMapped]
        public bool IsUnStitched => StitchInformationStore == null || !StitchInformationStore.Any();

        #endregion

        [NotMapped]
        public ISemConfiguration SemConfiguration
        {
            // Rebuilds a SystemConfiguration on each read from the three fields that Update copied
            // out of the configuration.
            get
            {
                return new SystemConfiguration(SemType, XRayDetectorModel, BeamVoltageKeV);
            }
        }

        public void SetMetadata(TilesetMetadata metadata)
        {
            Metadata = metadata;
        }

        /// <summary>
        /// Replaces the MnFWHMKeV value set by the constructor or Update, without touching any
        /// other setting.
        /// </summary>
        public void OverwriteEdsDetectorResolution(double newMnFwhmKv)
        {
            MnFWHMKeV = newMnFwhmKv;
        }
    }
}
