/*
 * Maps a row of the ElementalParticleDeportment table linking a tile set, particle, grain and
 * mineral. All four ids form the key and there is no other column. A row's existence is therefore
 * its whole content, and the same link cannot be stored twice.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    [Table("ElementalParticleDeportment")]
    public class ElementalParticleDeportment
    {
        [Obsolete]
        public ElementalParticleDeportment()
        {

        }

        public ElementalParticleDeportment(Guid tileSetId, Guid particleId, Guid grainId, Guid mineralId)
        {
            this.TileSetId = tileSetId;
            this.ParticleId = particleId;
            this.GrainId = grainId;
            this.MineralId = mineralId;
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
    }
}
