/*
 * Maps a row of the ParticleFilter table that stores MinParticleArea and MinParticleWeight for one
 * mineral in one particle of a tile set. Tile set, particle and mineral form the key in that
 * column order. The five-argument constructor fixes all values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    [Table("ParticleFilter")]
    public class ParticleFilter
    {
        [Obsolete]
        public ParticleFilter()
        {
        }


        public ParticleFilter(Guid tileSetId, Guid particleId, Guid mineralId, double minParticleArea, double minParticleWeight)
        {
            this.TileSetId = tileSetId;
            this.ParticleId = particleId;
            this.MineralId = mineralId;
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

        public virtual double MinParticleArea { get; private set; }

        public virtual double MinParticleWeight { get; private set; }
    }
}
