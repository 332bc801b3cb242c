/*
 * A spatial lookup entity linking a global pixel coordinate to a measured point. GlobalPositionX
 * and GlobalPositionY form the composite key, so each coordinate maps to at most one point. The
 * public constructor takes the point id and a Point, splitting it into the two key columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Spectrum
{
    [Table("PixelClassificationSpatialLookup")]
    public class PixelClassificationSpatialLookup
    {
        [Obsolete] // Added obsolete to hide the constructor
        protected PixelClassificationSpatialLookup()
        {
        }

        public override string ToString()
        {
            // Only the first eight characters of the GUID are shown, followed by the coordinate.
            return $"{MeasuredPointId.ToString().Substring(0, 8)}: {GlobalPositionX},{GlobalPositionY}";
        }

        public PixelClassificationSpatialLookup(Guid measuredPointId, Point globalLocation)
        {
            MeasuredPointId = measuredPointId;
            GlobalPositionX = globalLocation.X;
            GlobalPositionY = globalLocation.Y;
        }

        /// <summary>
        /// The foreign key to MeasuredPoint is stored in the column MeasuredPoint_Id; it is not
        /// part of the key.
        /// </summary>
        [ForeignKey(nameof(MeasuredPoint))]
        [Column("MeasuredPoint_Id")]
        public Guid MeasuredPointId { get; protected set; }

        public virtual MeasuredPoint MeasuredPoint { get; protected set; }


        /// <summary>
        /// The key has only the two coordinates, in the order X then Y, which gives one row per
        /// global pixel.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public virtual int GlobalPositionX { get; protected set; }


        [Key]
        [Column(Order = 1)]
        public virtual int GlobalPositionY { get; protected set; }


    }
}
