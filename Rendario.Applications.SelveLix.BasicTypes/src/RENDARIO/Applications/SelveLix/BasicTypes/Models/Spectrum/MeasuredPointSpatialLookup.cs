/*
 * A spatial lookup entity that maps tile and position coordinates to a measured point. TileX,
 * TileY, PositionX and PositionY form the composite key in that order, so each coordinate set
 * identifies at most one row. Only a protected constructor exists.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Spectrum
{
    [Table("MeasuredPointSpatialLookup")]
    public class MeasuredPointSpatialLookup
    {
        protected MeasuredPointSpatialLookup()
        {
        }

        /// <summary>
        /// The foreign key to MeasuredPoint is stored in the column MeasuredPoint_Id.
        /// </summary>
        [ForeignKey(nameof(MeasuredPoint))]
        [Column("MeasuredPoint_Id")]
        [Obsolete]
        public Guid MeasuredPointId { get; protected set; }

        public virtual MeasuredPoint MeasuredPoint { get; protected set; }

        /// <summary>
        /// The key order 0 to 3 fixes the column order of the composite key.
        /// </summary>
        [Key]
        [Column(Order =0)]
        public virtual int TileX { get; protected set; }

        [Key]
        [Column(Order = 1)]
        public virtual int TileY { get; protected set; }

        [Key]
        [Column(Order = 2)]
        public virtual int PositionX { get; protected set; }

        [Key]
        [Column(Order = 3)]
        public virtual int PositionY { get; protected set; }


    }
}
