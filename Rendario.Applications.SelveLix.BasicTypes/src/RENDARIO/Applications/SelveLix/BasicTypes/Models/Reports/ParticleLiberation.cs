/*
 * Maps a row of the ParticleLiberation table, keyed by tile set, particle and mineral in that
 * column order. Each row stores the mineral name and liberation by area and by perimeter, each
 * with its cumulative counterpart. It also stores the particle's area, weight and count. All
 * eleven values come from the constructor, and private setters keep them fixed afterwards.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    [Table("ParticleLiberation")]
    public class ParticleLiberation
    {
        [Obsolete]
        public ParticleLiberation()
        {
        }

        /// <summary>
        /// Stored exactly as passed; nothing here checks that a cumulative value is at least its
        /// non-cumulative partner.
        /// </summary>
        public ParticleLiberation(Guid tileSetId, Guid particleId, Guid mineralId, string mineralName, double liberationArea, double liberationAreaCumulative,
            double liberationPerimeter, double liberationPerimeterCumulative, double particleArea, double particleWeight, double particleCount)
        {
            this.TileSetId = tileSetId;
            this.ParticleId = particleId;
            this.MineralId = mineralId;
            this.MineralName = mineralName;
            this.LiberationArea = liberationArea;
            this.LiberationAreaCumulative = liberationAreaCumulative;
            this.LiberationPerimeter = liberationPerimeter;
            this.LiberationPerimeterCumulative = liberationPerimeterCumulative;
            this.ParticleArea = particleArea;
            this.ParticleWeight = particleWeight;
            this.ParticleCount = particleCount;
        }

        [Key]
        [Column(Order = 0)]
        public virtual Guid TileSetId { get; private set; }

        [Key]
        [Column(Order = 1)]
        public virtual Guid ParticleId { get; private set; }

        [Key]
        [Column(Order = 2)]
        public virtual Guid MineralId { get; private set; }

        public virtual string MineralName { get; private set; }

        public virtual double LiberationArea { get; private set; }
        public virtual double LiberationAreaCumulative { get; private set; }
        public virtual double LiberationPerimeter { get; private set; }
        public virtual double LiberationPerimeterCumulative { get; private set; }
        public virtual double ParticleArea { get; private set; }
        public virtual double ParticleWeight { get; private set; }
        /// <summary>
        /// A double, not an integer, so a fractional count is stored as given.
        /// </summary>
        public virtual double ParticleCount { get; private set; }
    }
}
