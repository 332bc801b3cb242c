/*
 * A named list that owns ReportingGroups; each ReportingGroup stores this list's Id as its foreign
 * key.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("ReportingSecondaryList")]
    public class ReportingSecondaryList
    {
        [Obsolete]
        protected ReportingSecondaryList()
        {
            ReportingGroups = new List<ReportingGroup>();
        }

        /// <summary>
        /// Chaining to the parameterless constructor creates the ReportingGroups list, so a new
        /// list starts empty rather than null.
        /// </summary>
        public ReportingSecondaryList(Guid id, string displayName) : this()
        {
            Id = id;
            DisplayName = displayName;
        }

        [Key]
        public virtual Guid Id { get; protected set; }

        public virtual string DisplayName { get; protected set; }

        public virtual List<ReportingGroup> ReportingGroups { get; protected set; }
    }
}
