/*
 * Holds a particle's composition measurements in a row keyed by the particle's own id, so there is
 * at most one record per particle.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("ParticleCompositionProperty")]
    public class ParticleCompositionProperty  : IParticleCompositionProperty

    {

        /// <summary>
        /// Copies the particle's Id as this row's key; areaMicronsSquare is stored in PixelArea and
        /// equivalentEllipseMinorAxis in EquivalentEllipseLength.
        /// </summary>
        public ParticleCompositionProperty(IParticle particle, double areaMicronsSquare, double density, double weight, double longAxis, double equivalentCircleDiameter, double equivalentEllipseMinorAxis)
        {
            this.Id = particle.Id;
            this.PixelArea = areaMicronsSquare;
            this.Density = density;
            this.Weight = weight;
            this.LongAxis = longAxis;
            this.EquivalentCircleDiameter = equivalentCircleDiameter;
            this.EquivalentEllipseLength = equivalentEllipseMinorAxis;
        }

        /**
         * Intended for Entity Framework ONLY
         **/
        [Obsolete]
        protected ParticleCompositionProperty()
        {
        }


        #region DATABASE CONTEXT PROPERTIES

        /// <summary>
        /// One Guid serves as both the primary key and the link to the particle.
        /// </summary>
        [Key]
        [ForeignKey("Particle")]
        public virtual Guid Id { get; protected set; }

        public virtual Particle Particle { get; protected set; }

        public virtual double PixelArea { get; protected set; }

        public virtual double Density { get; protected set; }

        public virtual double Weight { get; protected set; }

        /// <summary>
        /// Nullable so rows without a value can load; the public constructor always supplies one.
        /// </summary>
        public virtual double? LongAxis { get; internal set; }

        public virtual double EquivalentCircleDiameter { get; internal set; }

        public virtual double? EquivalentEllipseLength { get; internal set; }

        #endregion
    }
}
