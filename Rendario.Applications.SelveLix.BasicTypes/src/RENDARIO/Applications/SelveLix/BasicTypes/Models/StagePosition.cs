/*
 * Records one set of stage coordinates (X, Y, Z, R, T) for a corner of a tile set and persists it
 * as a row. The corner enum is stored as its name in a string column and read back through
 * CornerStagePosition.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("StagePositions")]
    public class StagePosition
    {
        #region Construction

        [Obsolete]
        // Used by NH when it needs to mock this class, but it needs a public ctor & getters/setters
        protected StagePosition()
        {
        }

        public static StagePosition Create(Guid tileSetId, CornerPosition cornerPosition, double x, double y, double z, double r, double t)
        {
            // Builds a fully populated position with a new sequential Guid. Every coordinate is
            // set here even though the properties are nullable, so null coordinates come from
            // stored rows rather than from this factory.
            return new StagePosition
            {
                Id = DatabaseGuidFactory.NextSequentialGuid(),
                TileSetId = tileSetId,
                CornerStagePosition = cornerPosition,
                X = x,
                Y = y,
                Z = z,
                R = r,
                T = t
            };
        }

        #endregion

        #region Enums

        public enum CornerPosition
        {
            TopLeft = 0,
            TopRight,
            BottomRight,
            BottomLeft,
            Unknown
        }

        #endregion

        #region Column Mapping

        [NotMapped]
        public CornerPosition CornerStagePosition
        {
            // Parses the stored name without regard to case, so a row holding "topleft" still
            // reads as TopLeft. A null column, or a name that matches no member, reads as Unknown.
            get
            {
                CornerPosition result;
                return (CornerStagePositionStore != null && Enum.TryParse(CornerStagePositionStore, true, out result))
                    ? result
                    : CornerPosition.Unknown;
            }
            set { CornerStagePositionStore = value.ToString(); }
        }

        [Column("CornerStagePosition")]
        protected virtual string CornerStagePositionStore { get; set; }

        #endregion

        #region Properties

        public virtual Guid Id { get; protected set; }

        public virtual Guid TileSetId { get; protected set; }

        public virtual double? X { get; protected set; }

        public virtual double? Y { get; protected set; }

        public virtual double? Z { get; protected set; }

        public virtual double? R { get; protected set; }

        public virtual double? T { get; protected set; }

        #endregion
    }
}
