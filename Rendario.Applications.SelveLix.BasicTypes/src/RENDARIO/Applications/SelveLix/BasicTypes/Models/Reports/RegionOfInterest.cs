using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    /// <summary>
    /// A rectangular region of a measurement
    /// </summary>
    [Table("RegionsOfInterest")]
    public class RegionOfInterest
    {
        /// <remarks>
        /// I want this not to be marked as obsolete, so I DO NOT have to specify the comment,
        /// because it will show up in all reports that use this in the reports authoring tool
        /// and that is annoying
        /// </remarks>
        /// <summary>
        /// Representation of the <see cref="RegionOfInterest"/> that covers the entire measurement.
        /// When data is collected with SPI this roi will always have this number.
        /// </summary>
        public static int EntireMeasurementRoiCode
        {
            // Number 0 is reserved for the region covering the whole measurement.
            get
            {
                return 0;
            }
        }

        /// <remarks>
        /// I want this not to be marked as obsolete, so I DO NOT have to specify the comment,
        /// because it will show up in all reports that use this in the reports authoring tool
        /// and that is annoying
        /// </remarks>
        /// <summary>
        /// Representation of the <see cref="RegionOfInterest"/> that covers an entire ClassifiedRoi. 
        /// </summary>
        public static int ClassifiedRoiCode
        {
            get
            {
                // Number -1 is reserved for the classified ROI. Ordinary regions must avoid both 0
                // and -1.
                return -1;
            }
        }

        public static string MeasurementRoiName
        {
            get
            {
                return "Measurement";
            }
        }

        public static string ClassifiedRoiName
        {
            get
            {
                return "Classified ROI";
            }
        }

        #region Constructors

        /// <summary>
        /// The name is built before the checks run, so a reserved number still throws, but only
        /// after the chained constructor has finished.
        /// </summary>
        public RegionOfInterest(Guid tileSetId, int roiNumber, Rectangle area)
            : this(tileSetId, roiNumber, BuildRoiName(roiNumber), area)
        {
            if (roiNumber == EntireMeasurementRoiCode)
            {
                throw new ArgumentOutOfRangeException("roiNumber",
                    "You cannot create a region of interest for the measurement with this constructor");
            }

            if (roiNumber == ClassifiedRoiCode)
            {
                throw new ArgumentOutOfRangeException("roiNumber",
                    "You cannot create a region of interest for the classified ROI with this constructor, use the " +
                    "CreateClassifiedRoi method instead");
            }
        }

        /// <summary>
        /// Always creates the whole-measurement region, named "Measurement".
        /// </summary>
        public RegionOfInterest(Guid tileSetId, Rectangle area)
            : this(tileSetId, EntireMeasurementRoiCode, BuildRoiName(EntireMeasurementRoiCode), area)
        {
        }

        private RegionOfInterest(Guid tileSetId, int roiNumber, string name, Rectangle area)
            : this()
        {
            // Each new region gets a fresh sequential id, even when it has the same tile set and
            // area as another.
            this.Id = DatabaseGuidFactory.NextSequentialGuid();
            this.TileSetId = tileSetId;
            this.RoiNumber = roiNumber;
            this.Name = name;
            this.PositionX = area.X;
            this.PositionY = area.Y;
            this.Width = area.Width;
            this.Height = area.Height;
        }

        protected RegionOfInterest()
        {
            // Both collections start empty, never null, so code can add to them right after
            // creation. This includes instances created by the mapper.
            this.ModalMinRecords = new List<ModalMinRoiRecord>();
            this.MineralAssociationRecords = new List<MineralAssociationRecord>();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Example: 3 gives "ROI 3", 0 gives "Measurement", and -1 gives "ROI -1". The classified
        /// name is assigned only through CreateClassifiedRoi.
        /// </summary>
        public static string BuildRoiName(int roiNumber)
        {
            if (roiNumber == EntireMeasurementRoiCode)
            {
                return MeasurementRoiName;
            }

            return string.Format("ROI {0}", roiNumber);
        }

        /// <summary>
        /// This is the only way to create a region with ClassifiedRoiCode.
        /// </summary>
        public static RegionOfInterest CreateClassifiedRoi(Guid tileSetId, Rectangle area)
        {
            return new RegionOfInterest(tileSetId, ClassifiedRoiCode, ClassifiedRoiName, area);
        }

        #endregion

        #region Properties

        [Key]
        public virtual Guid Id { get; protected set; }

        public virtual Guid TileSetId { get; protected set; }

        public virtual int RoiNumber { get; protected set; }

        public virtual string Name { get; protected set; }
        
        public virtual int PositionX { get; protected set; }

        public virtual int PositionY { get; protected set; }

        public virtual int Width { get; protected set; }

        public virtual int Height { get; protected set; }

        [Column("PixelsXrayed")]
        [Obsolete]
        public virtual int? Unused { get; set; }

        public virtual List<ModalMinRoiRecord> ModalMinRecords { get; protected set; }

        /// <summary>
        /// Associations are not mapped, so they are not loaded or saved with the region.
        /// </summary>
        [NotMapped]
        public virtual List<MineralAssociationRecord> MineralAssociationRecords
        {
            get;
            protected set;
        }

        [NotMapped]
        public Rectangle Rectangle
        {
            get
            {
                // A new Rectangle is built on every call. Changing it has no effect on the stored
                // position or size.
                return new Rectangle(this.PositionX, this.PositionY, this.Width, this.Height);
            }
        }

        #endregion
    }
}
