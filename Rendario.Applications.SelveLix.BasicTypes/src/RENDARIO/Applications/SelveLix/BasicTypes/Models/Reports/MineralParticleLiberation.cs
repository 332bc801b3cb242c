/*
 * Maps a row of the MineralParticleLiberation table for one mineral in one particle of a tile set.
 * It holds liberation by area and by perimeter, each with a cumulative counterpart, plus
 * MinParticleArea and MinParticleWeight. The key is tile set, particle and mineral in column
 * order. Values are stored exactly as the ten-argument constructor receives them; nothing here
 * derives the cumulative figures.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    [Table("MineralParticleLiberation")]
    public class MineralParticleLiberation
    {
        [Obsolete]
        public MineralParticleLiberation()
        {

        }

        public MineralParticleLiberation(Guid tileSetId, Guid particleId, Guid mineralId, string mineralName,
            double liberationArea, double liberationAreaCumulative, double liberationPerimeter,
            double liberationPerimeterCumulative, double minParticleArea, double minParticleWeight)
        {
            this.TileSetId = tileSetId;
            this.ParticleId = particleId;
            this.MineralId = mineralId;
            this.MineralName = mineralName;
            this.LiberationArea = liberationArea;
            this.LiberationAreaCumulative = liberationAreaCumulative;
            this.LiberationPerimeter = liberationPerimeter;
            this.LiberationPerimeterCumulative = liberationPerimeterCumulative;
            this.MinParticleArea = minParticleArea;
            this.MinParticleWeight = minParticleWeight;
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

        /// <summary>
        /// The only property with a public setter, so the name can change after construction while
        /// every other value stays fixed.
        /// </summary>
        public virtual string MineralName { get; set; }

        public virtual double LiberationArea { get; private set; }
        public virtual double LiberationAreaCumulative { get; private set; }

        public virtual double LiberationPerimeter { get; private set; }
        public virtual double LiberationPerimeterCumulative { get; private set; }

        public virtual double MinParticleArea { get; private set; }

        public virtual double MinParticleWeight { get; private set; }
    }
}
