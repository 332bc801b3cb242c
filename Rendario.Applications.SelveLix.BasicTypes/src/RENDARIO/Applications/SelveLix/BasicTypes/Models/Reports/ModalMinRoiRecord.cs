/*
 * Maps a row of ModalMinRoiRecords: the area of one compositional range inside one region of
 * interest of a tile set. It mirrors ModalMinRecord, with the region in place of the grain, and
 * RegionOfInterest holds a list of these records.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.Databases;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    [Table("ModalMinRoiRecords")]
    public class ModalMinRoiRecord :
        IModalMinRecord
    {
        #region Constructors

        /// <summary>
        /// The phaseId/compositionalRangeId is not really needed because it can be derived from the rule set, however
        /// this it is a small fix for merge issues
        /// </summary>
        public ModalMinRoiRecord(Guid tilesetId, SolidSolutionCompositionalRangeId compositionalRangeId,
                                 RegionOfInterest roi, double areaSquareMicrons)
        {
            this.Id = DatabaseGuidFactory.NextSequentialGuid();
            // Dereferences compositionalRangeId.CompositionalRange and roi, so none of them may be
            // null.
            this.CompositionalRangeId = compositionalRangeId.CompositionalRange.Id;
            // The area in square microns is stored in PixelArea; this record has no separate
            // greens area.
            this.PixelArea = areaSquareMicrons;
            this.TileSetId = tilesetId;
            // Only the id is assigned; the RegionOfInterest navigation stays null after
            // construction.
            this.RegionOfInterestId = roi.Id;
        }

        [Obsolete]
        protected ModalMinRoiRecord()
        {
        }

        #endregion

        #region Properties

        [Key]
        [Column("Id", Order = 0)]
        public virtual Guid Id { get; protected set; }

        [Key]
        [Column("CompositionalRangeId", Order = 1)]
        public virtual Guid CompositionalRangeId { get; protected set; }

        [ForeignKey("CompositionalRangeId")]
        public virtual CompositionalRange CompositionalRange { get; protected set; }

        public virtual double PixelArea { get; protected set; }

        public virtual Guid TileSetId { get; protected set; }

        public virtual Guid RegionOfInterestId { get; protected set; }

        [ForeignKey("RegionOfInterestId")]
        public virtual RegionOfInterest RegionOfInterest { get; protected set; }

        #endregion
    }
}
