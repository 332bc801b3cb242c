/*
 * Maps a measured point's global position and global region, which are stored as separate integer
 * columns. Unmapped properties combine them into a Point and a Rectangle.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;

namespace Welteren.BasicTypes.Models.MeasuredPoint
{
    [Table("MeasuredPointGlobalView")]
    public class MeasuredPointGlobalView
    {
        [Obsolete]
        protected MeasuredPointGlobalView()
        {
        }

        [Key]
        public Guid MeasuredPointId { get; protected set; }

        public virtual int GlobalX { get; protected set; }

        public virtual int GlobalY { get; protected set; }

        [NotMapped]
        public Point GlobalPosition
        {
            get
            {
                return new Point(GlobalX, GlobalY);
            }
        }

        /// <summary>
        /// Could be an entire tile area if we're a tile measurement or just part of it if we're lower magnification than a tile.
        /// </summary>
        public virtual int GlobalRegionBounds_MinX { get; protected set; }
        public virtual int GlobalRegionBounds_MinY { get; protected set; }
        public virtual int GlobalRegionBounds_MaxX { get; protected set; }
        public virtual int GlobalRegionBounds_MaxY { get; protected set; }

        [NotMapped]
        public Rectangle GlobalBounds
        {
            get
            {
                // The Min and Max values are inclusive, hence the +1. For example, MinX 10 and
                // MaxX 19 give a width of 10.
                return new Rectangle(
                    GlobalRegionBounds_MinX,
                    GlobalRegionBounds_MinY,
                    GlobalRegionBounds_MaxX - GlobalRegionBounds_MinX + 1,
                    GlobalRegionBounds_MaxY - GlobalRegionBounds_MinY + 1);
            }
        }


        public override string ToString()
        {
            // Takes the first 8 characters of the Guid's default hyphenated text form.
            return $"{MeasuredPointId.ToString().Substring(0, 8)}: ({GlobalX},{GlobalY}) : {GlobalBounds}";
        }
    }
}
