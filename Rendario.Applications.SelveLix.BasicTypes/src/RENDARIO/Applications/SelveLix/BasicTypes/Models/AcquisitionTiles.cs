/*
 * Persists one acquisition tile of a tile set as a table row. The constructor flattens the tile's
 * grid index Point and its pixel Rectangle into integer columns, and the unmapped TileId and
 * Bounds properties rebuild those values when read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("AcquisitionTiles")]
    public class AcquisitionTiles
    {
        [Obsolete] // needed by NHibernate
        protected AcquisitionTiles()
        {
        }

        public AcquisitionTiles(Guid? tileAcquisitionPerformanceId, TileSet tileSet, Point tileId, Rectangle tileLocation)
        {
            // Uses the supplied id when there is one, otherwise a new sequential database Guid.
            // Only tileSet.Id is copied, so the TileSet navigation property stays unset here and a
            // null tileSet throws.
            Id = tileAcquisitionPerformanceId.HasValue ? tileAcquisitionPerformanceId.Value : DatabaseGuidFactory.NextSequentialGuid();
            TileSet_Id = tileSet.Id;
            TileX = tileId.X;
            TileY = tileId.Y;
            X = tileLocation.X;
            Y = tileLocation.Y;
            Width = tileLocation.Width;
            Height = tileLocation.Height;
        }

        [Key]
        public virtual Guid Id { get; protected set; }

        public virtual Guid TileSet_Id { get; protected set; }

        [ForeignKey("TileSet_Id")]
        public virtual TileSet TileSet { get; set; }

        public virtual int TileX { get; protected set; }

        public virtual int TileY { get; protected set; }

        public virtual int X { get; protected set; }

        public virtual int Y { get; protected set; }
        public virtual int Width { get; protected set; }
        public virtual int Height { get; protected set; }

        [NotMapped]
        public Point TileId => new Point(TileX, TileY);

        [NotMapped]
        public Rectangle Bounds => new Rectangle(X, Y, Width, Height);
    }
}
