/*
 * Maps a row of the ColorModalParticleMass table carrying a mineral's color, name, area and weight
 * for one particle. The key is composite: tile set, then mineral, then particle by column order,
 * so each combination appears once. All setters are private, so the seven-argument constructor
 * fixes a row's values; the Obsolete parameterless one leaves everything at defaults.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    [Table("ColorModalParticleMass")]
    public class ColorModalParticleMass
    {
        [Obsolete]
        public ColorModalParticleMass()
        {

        }

        public ColorModalParticleMass(Guid tileSetId, Guid mineralId, Guid particleId, string mineralColor, string mineralName, double minParticleArea, double minParticleWeight)
        {
            this.TileSetId = tileSetId;
            this.MineralId = mineralId;
            this.ParticleId = particleId;
            this.MineralColor = mineralColor;
            this.MineralName = mineralName;
            this.MinParticleArea = minParticleArea;
            this.MinParticleWeight = minParticleWeight;
        }

        /// <summary>
        /// Column Order fixes the position of each part within the composite key.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public virtual Guid TileSetId { get; private set; }

        [Key]
        [Column(Order = 1)]
        public virtual Guid MineralId { get; private set; }

        [Key]
        [Column(Order = 2)]
        public virtual Guid ParticleId { get; private set; }

        public virtual string MineralColor { get; private set; }
        public virtual string MineralName { get; private set; }

        public virtual double MinParticleArea { get; private set; }

        public virtual double MinParticleWeight { get; private set; }
    }
}
