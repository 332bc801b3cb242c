/*
 * Read-only model of the "MeasurementSizeView" view, keyed by tile set id, giving a measurement's
 * pixel width and height. MeasurementSizePixels combines them into a Size that is not stored.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;

namespace Welteren.BasicTypes.Models.Tiles
{
    [Table("MeasurementSizeView")]
    public class MeasurementSize
    {
        [Obsolete]
        protected MeasurementSize() {}

        [Key]
        public virtual Guid TilesetId { get; protected set; }

        public virtual int MeasurementWidthPixels { get; protected set; }

        public virtual int MeasurementHeightPixels { get; protected set; }

        [NotMapped]
        public Size MeasurementSizePixels => new Size(MeasurementWidthPixels, MeasurementHeightPixels);
    }
}
