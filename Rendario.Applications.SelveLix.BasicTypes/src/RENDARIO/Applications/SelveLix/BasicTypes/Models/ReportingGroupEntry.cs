/*
 * A join row linking a ReportingGroup to a CompositionalRange. Its composite key is
 * ReportingGroupId (order 0) plus SolidSolutionCompositionalRangeId (order 1), so each pair can
 * appear only once.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("ReportingGroupEntry")]
    public class ReportingGroupEntry
    {
        [Obsolete]
        protected ReportingGroupEntry()
        {

        }

        /// <summary>
        /// Sets only the two key IDs, taking the range's Id, and leaves the navigation properties
        /// for Entity Framework to load.
        /// </summary>
        public ReportingGroupEntry(Guid reportingGroupId, CompositionalRange compositionalRange)
        {
            ReportingGroupId = reportingGroupId;
            SolidSolutionCompositionalRangeId = compositionalRange.Id;
        }

        [Key]
        [Column("ReportingGroupId", Order = 0)]
        public virtual Guid ReportingGroupId { get; protected set; }

        [ForeignKey(nameof(ReportingGroupId))]
        public virtual ReportingGroup ReportingGroup { get; protected set; }

        [Key]
        [Column("SolidSolutionCompositionalRangeId", Order = 1)]
        public virtual Guid SolidSolutionCompositionalRangeId { get; protected set; }

        [ForeignKey(nameof(SolidSolutionCompositionalRangeId))]
        public virtual CompositionalRange CompositionalRange { get; protected set; }
    }
}
