/*
 * Stores one element's weight percent for one grain. Each row is keyed by the grain's Id together
 * with the element's atomic number. The public constructor rejects a null grain, an atomic number
 * outside 1 to 92, and a weight percent that is NaN or outside 0 to 100, with both range ends
 * inclusive. After construction, the values can only be changed by this class or a subclass.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Welteren.BasicTypes.Models.Particles
{
    [Table("GrainElementQuant")]
    public class GrainElementQuant
    {
        private const int Hydrogen = 1;
        private const int Uranium = 92;
        private const double MinimumConcentrationInclusive = 0;
        private const double MaximumConcentrationInclusive = 100;

        [Obsolete]
        protected GrainElementQuant()
        {
        }

        public GrainElementQuant(IGrain grain, int element, double weightPercent)
        {
            if (grain == null)
            {
                throw new ArgumentNullException(nameof(grain), "Grain cannot be null");
            }

            if (element < Hydrogen || element > Uranium)
            {
                throw new ArgumentOutOfRangeException(
                    nameof(element),
                    $"The element atomic number must range from {Hydrogen} to {Uranium} inclusive");
            }

            // The NaN test is needed because every comparison with NaN is false, so NaN would slip
            // past both range checks. Infinities fail the range checks.
            if (double.IsNaN(weightPercent) || weightPercent < MinimumConcentrationInclusive || weightPercent > MaximumConcentrationInclusive)
            {
                throw new ArgumentOutOfRangeException(nameof(weightPercent), "The concentration must be between 0-100 inclusive");
            }

            Id = grain.Id;
            Element = element;
            WeightPercent = weightPercent;
        }

        /// <summary>
        /// Column order makes Id the first part of the composite key, so a grain can hold at most
        /// one row per element.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public virtual Guid Id { get; protected set; }

        [Key]
        [Column(Order = 1)]
        public virtual int Element { get; protected set; }

        public virtual double WeightPercent { get; protected set; }
    }
}
