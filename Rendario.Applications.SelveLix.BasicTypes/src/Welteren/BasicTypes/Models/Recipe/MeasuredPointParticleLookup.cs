/*
 * Links a measured point to a particle. The measured point Id is the key, so there is one row per
 * point. ParticleId is nullable, so a point can be stored without a particle.
 */
using Welteren.Utils.Common.Databases;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Welteren.BasicTypes.Models.Recipe
{
    [Table("MeasuredPointParticleLookup")]
    public class MeasuredPointParticleLookup
    {
        /// <summary>
        /// This is public so other code can refer to the column name without repeating the literal.
        /// </summary>
        public const string ParticleIdColumnName = "Particle_Id";

        public MeasuredPointParticleLookup(Guid measuredPointId, Guid? containingParticleId)
        {
            MeasuredPointId = measuredPointId;
            ParticleId = containingParticleId;
        }

        [Obsolete]
        protected MeasuredPointParticleLookup()
        {
            // Protected for Entity Persister
        }

        [Key]
        [Column("MeasuredPoint_Id")]
        public Guid MeasuredPointId { get; protected set; }

        [Column(ParticleIdColumnName)]
        public Guid? ParticleId { get; protected set; }
    }
}
