namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using Welteren.BasicTypes.Extensions;
    using Welteren.Utils.Common.ColorHelpers;
    using Welteren.Utils.Common.Databases;

    /// <summary>
    /// Represents a specific reporting entry, this is denoted by a specific DisplayName, plot category etc.
    /// 
    /// It is referred to by it's plot category inside the plot category, at the moment that these
    /// entries have been specified as a string.
    /// 
    /// But in the future we might want this to be refered to by a pointer, for avioid of doubt we
    /// will implement as a string.
    /// </summary>
    [Table("ReportingGroup")]
    public class ReportingGroup
    {
        /// <summary>
        /// Only to be used by entity frame work.
        /// </summary>
        [Obsolete]
        public ReportingGroup()
        {
        }

        /// <summary>
        /// Keeps the caller's id so that repeated automated runs produce the same group. The ranges
        /// are copied into a list.
        /// </summary>
        public static ReportingGroup CreateFromAutomatedProcess(Guid id, string displayName, Color color,
            IEnumerable<CompositionalRange> ranges, ReportingSecondaryList secondaryList)
        {
            return new ReportingGroup(id, displayName, color, ranges.ToList(), secondaryList);
        }

        /// <summary>
        /// A manual group gets a new sequential Guid each time.
        /// </summary>
        public static ReportingGroup CreateFromManualProcess(string displayName, Color color,
            List<CompositionalRange> ranges, ReportingSecondaryList secondaryList)
        {
            return new ReportingGroup(DatabaseGuidFactory.NextSequentialGuid(), displayName, color, ranges,
                secondaryList);
        }

        /// <summary>
        /// secondaryList must not be null. Only its Id is stored, and the navigation property stays
        /// unset.
        /// </summary>
        private ReportingGroup(Guid guidId, string displayName, Color color, List<CompositionalRange> ranges,
            ReportingSecondaryList secondaryList)
        {
            Id = guidId;
            Colour = color;
            DisplayName = displayName;
            ReportingSecondaryListId = secondaryList.Id;
            // Every entry links to this group through Id, so Id must be assigned before this line.
            ReportingGroupEntries = ranges.Select(re => new ReportingGroupEntry(Id, re))
                .ToList();
        }

        /// <summary>
        /// This constructor stores both reportingSecondaryListId and secondaryList, so the foreign
        /// key is set.
        /// </summary>
        [Obsolete]
        public ReportingGroup(Guid id, Guid reportingSecondaryListId, ReportingSecondaryList secondaryList, string displayName, string colourStore,
            List<CompositionalRange> ranges)
        {
            Id = id;
            ReportingSecondaryListId = reportingSecondaryListId;
            SecondaryList = secondaryList;
            DisplayName = displayName;
            ColourStore = colourStore;
            ReportingGroupEntries = ranges.Select(re => new ReportingGroupEntry(Id, re)).ToList();
        }

        [Key]
        public virtual Guid Id { get; protected set; }

        public virtual Guid ReportingSecondaryListId { get; protected set; }

        [ForeignKey(nameof(ReportingSecondaryListId))]
        public virtual ReportingSecondaryList SecondaryList { get; protected set; }

        public virtual string DisplayName { get; protected set; }

        /// <summary>
        /// The colour is persisted as a hex string. The Colour property converts it on every get
        /// and set.
        /// </summary>
        [Column("Colour")]
        protected virtual string ColourStore { get; set; }

        [NotMapped]
        public Color Colour
        {
            // Throws or misbehaves if ColourStore is still null. It gets set by the Colour setter
            // or by the obsolete constructor.
            get { return ColourStore.GetCommonColor(); }
            set { ColourStore = value.ToHexString(); }
        }

        public virtual List<ReportingGroupEntry> ReportingGroupEntries { get; protected set; }

        public override string ToString()
        {
            return $"{DisplayName} [{ReportingGroupEntries.Count} entries]";
        }
    }
}
