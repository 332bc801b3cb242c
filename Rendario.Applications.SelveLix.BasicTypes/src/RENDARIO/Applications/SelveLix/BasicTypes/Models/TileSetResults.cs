/*
 * Persisted link between a tile set and a histogram, with an optional property descriptor, mineral
 * and atomic number. Each reference has both a navigation property and its own id column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public class TileSetResults
    {
        public TileSetResults()
        {
            // For NHibernate only
        }

        #region Construction

        /// <summary>
        /// Assigns a new sequential Guid and the TileSet navigation property only. TileSetId is not
        /// copied here and stays Guid.Empty until it is set or loaded.
        /// </summary>
        public TileSetResults(TileSet tileSet)
        {
            Id = DatabaseGuidFactory.NextSequentialGuid();
            TileSet = tileSet;
        }

        #endregion

        #region Properties

        [Key]
        public virtual Guid Id { get; set; }

        [ForeignKey("TileSetId")]
        public virtual TileSet TileSet { get; set; }

        [Column("TileSet_Id")]
        public virtual Guid TileSetId { get; set; }

        [ForeignKey("HistogramId")]
        public virtual Histogram Histogram { get; set; }

        [Column("Histogram_Id")]
        public virtual Guid HistogramId { get; set; }

        [ForeignKey("PropertyDescriptorId")]
        public virtual PropertyDescriptor Property { get; set; }

        [Column("PropertyDescriptor_Id")]
        public virtual Guid? PropertyDescriptorId { get; set; }

        [ForeignKey("MineralId")]
        public virtual Mineral Mineral { get; set; }

        [Column("Mineral_Id")]
        public virtual Guid? MineralId { get; set; }

        public virtual int? AtomicNumber { get; set; }

        #endregion
    }

  
}
