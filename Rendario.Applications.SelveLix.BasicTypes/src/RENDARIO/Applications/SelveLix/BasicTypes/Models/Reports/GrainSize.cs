/*
 * Maps a row of the GrainSize table giving the area in square microns and the weight of one grain.
 * It is keyed by tile set, particle, grain and mineral in that column order. MineralName is stored
 * next to the key, not looked up, and like every property here the constructor fixes it through a
 * private setter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    [Table("GrainSize")]
    public class GrainSize
    {
        [Obsolete]
        public GrainSize()
        {
        }
        
        public GrainSize(Guid tileSetId, Guid particleId, Guid grainId, Guid mineralId, string mineralName,
                         double areaMicronSq, double weight)
        {
            this.TileSetId = tileSetId;
            this.ParticleId = particleId;
            this.GrainId = grainId;
            this.MineralId = mineralId;
            this.MineralName = mineralName;
            this.AreaMicronSq = areaMicronSq;
            this.Weight = weight;
        }

        [Key]
        [Column(Order = 0)]
        public virtual Guid TileSetId { get; private set; }

        [Key]
        [Column(Order = 1)]
        public virtual Guid ParticleId { get; private set; }

        [Key]
        [Column(Order = 2)]
        public virtual Guid GrainId { get; private set; }

        [Key]
        [Column(Order = 3)]
        public virtual Guid MineralId { get; private set; }

        public virtual string MineralName { get; private set; }

        /// <summary>
        /// Area and weight are taken as passed; nothing here converts or checks them.
        /// </summary>
        public virtual double AreaMicronSq { get; private set; }

        public virtual double Weight { get; private set; }
    }
}
