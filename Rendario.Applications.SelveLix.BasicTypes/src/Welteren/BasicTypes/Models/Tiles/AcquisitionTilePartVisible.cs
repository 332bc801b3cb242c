/*
 * Stores which rectangle of an acquisition tile is visible in a tile set, as a row in the
 * "AcquisitionTilePartVisible" table. The public constructor copies the two parent ids, the tile's
 * grid coordinates and the rectangle's four components into flat int columns. The unmapped
 * properties rebuild a Point and a Rectangle from those columns each time they are read. All
 * mapped setters are protected, so these values can only be set by the constructor or a subclass.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Utils.Common.Databases;

namespace Welteren.BasicTypes.Models.Tiles
{
    [Table("AcquisitionTilePartVisible")]
    public class AcquisitionTilePartVisible
    {
        /// <summary>
        /// Marked Obsolete so that calling it from code raises a compiler warning; only the public
        /// constructor fills the columns.
        /// </summary>
        [Obsolete]
        protected AcquisitionTilePartVisible()
        {
        }

        public AcquisitionTilePartVisible(AcquisitionTiles acquisitionTile, TileSet tileSet, Rectangle visibleArea)
        {
            Id = DatabaseGuidFactory.NextSequentialGuid();
            // Only the ids are copied here; the TileSet and AcquisitionTile navigation properties
            // stay unset until something assigns or loads them.
            AcquisitionTile_Id = acquisitionTile.Id;
            TileSet_Id = tileSet.Id;
            // The coordinates are copied as ints at construction, so changing the acquisition tile
            // later does not change this row.
            TileX = acquisitionTile.TileX;
            TileY = acquisitionTile.TileY;
            // The Rectangle is split into four int columns because the struct itself is not
            // mapped; VisibleBounds rebuilds it.
            X = visibleArea.X;
            Y = visibleArea.Y;
            Width = visibleArea.Width;
            Height = visibleArea.Height;
        }
        #region Properties

        [Key]
        public virtual Guid Id { get; protected set; }

        public virtual Guid TileSet_Id { get; protected set; }
        [ForeignKey("TileSet_Id")]
        public virtual TileSet TileSet { get; set; }

        public virtual Guid AcquisitionTile_Id { get; protected set; }
        [ForeignKey("AcquisitionTile_Id")]
        public virtual AcquisitionTiles AcquisitionTile { get; set; }

        public virtual int TileX { get; protected set; }

        public virtual int TileY { get; protected set; }

        public virtual int X { get; protected set; }

        public virtual int Y { get; protected set; }

        public virtual int Width { get; protected set; }

        public virtual int Height { get; protected set; }

        /// <summary>
        /// Computed on every read and never stored, so it always matches the current column values.
        /// </summary>
        [NotMapped]
        public Point TileId => new Point(TileX, TileY);

        [NotMapped]
        public Rectangle VisibleBounds => new Rectangle(X, Y, Width, Height);
        #endregion
    }
}
