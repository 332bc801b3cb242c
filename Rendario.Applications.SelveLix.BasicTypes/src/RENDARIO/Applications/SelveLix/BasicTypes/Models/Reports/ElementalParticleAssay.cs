/*
 * Maps a row of the ElementalParticleAssay table recording the weight of one element within one
 * particle of a tile set. The composite key orders tile set, particle, then atomic number, so an
 * element is stored once per particle. Only the four-argument constructor sets the values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    [Table("ElementalParticleAssay")]
    public class ElementalParticleAssay
    {
        [Obsolete]
        public ElementalParticleAssay()
        {
        }

        /// <summary>
        /// For use with mass percentage reports
        /// </summary>
        public ElementalParticleAssay(Guid tileSetId, Guid particleId, int atomicNumber,
            double elementParticleWeight)
        {
            this.TileSetId = tileSetId;
            this.ParticleId = particleId;
            this.AtomicNumber = atomicNumber;
            this.ElementParticleWeight = elementParticleWeight;
        }

        [Key]
        [Column(Order = 0)]
        public virtual Guid TileSetId { get; private set; }

        [Key]
        [Column(Order = 1)]
        public virtual Guid ParticleId { get; private set; }

        [Key]
        [Column(Order = 2)]
        public virtual int AtomicNumber { get; private set; }

        /// <summary>
        /// Stored as passed; the constructor applies no range or unit check.
        /// </summary>
        public virtual double ElementParticleWeight { get; private set; }
    }
}
