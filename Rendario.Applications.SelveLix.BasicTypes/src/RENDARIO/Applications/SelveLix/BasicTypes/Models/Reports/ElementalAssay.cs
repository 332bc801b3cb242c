/*
 * Maps a row of the ElementalAssay table pairing an atomic number with a percentage. AtomicNumber
 * is the only key, so each element appears at most once.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    [Table("ElementalAssay")]
    public class ElementalAssay
    {
        /// <summary>
        /// Protected and Obsolete, so only subclasses can call it.
        /// </summary>
        [Obsolete]
        protected ElementalAssay()
        {
        }

        /// <summary>
        /// For use with mass percentage reports
        /// </summary>
        public ElementalAssay(int atomicNumber, double percentage)
        {
            this.AtomicNumber = atomicNumber;
            this.Percentage = percentage;
        }

        [Key]
        public virtual int AtomicNumber { get; private set; }
        public virtual double Percentage { get; private set; }
    }
}
