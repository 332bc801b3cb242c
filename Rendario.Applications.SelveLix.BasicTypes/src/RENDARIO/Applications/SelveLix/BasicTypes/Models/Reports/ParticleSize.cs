/*
 * Maps a row of the ParticleSize table giving the area in square microns and the weight of one
 * particle. It is keyed by tile set then particle, so each particle has at most one row per tile
 * set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    [Table("ParticleSize")]
    public class ParticleSize
    {
        [Obsolete]
        public ParticleSize()
        {
        }

        public ParticleSize(Guid tileSetId, Guid particleId, double areaMicronSq, double weight)
        {
            this.TileSetId = tileSetId;
            this.ParticleId = particleId;
            this.AreaMicronSq = areaMicronSq;
            this.Weight = weight;
        }
        
        [Key]
        [Column(Order = 0)]
        public virtual Guid TileSetId { get; private set; }

        [Key]
        [Column(Order = 1)]
        public virtual Guid ParticleId { get; private set; }

        public virtual double AreaMicronSq { get; private set; }

        public virtual double Weight { get; private set; }
    }
}
