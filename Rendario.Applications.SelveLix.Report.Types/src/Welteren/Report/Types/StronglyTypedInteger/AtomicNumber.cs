/*
 * Atomic number as a typed integer, with shared instances for a few elements and a "z=" text form.
 */
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.Report.Types.StronglyTypedInteger
{
    /// <summary>
    /// "z"
    /// https://en.wikipedia.org/wiki/Atomic_number
    /// </summary>
    public class AtomicNumber : StronglyTypedInteger<AtomicNumber>
    {
        /// <summary>
        /// These are single shared objects, so calling the inherited Add or Multiply on one changes
        /// it for every user. Equality compares values, so Create(6) equals Carbon.
        /// </summary>
        public static AtomicNumber Carbon { get; } = AtomicNumber.Create(6);
        public static AtomicNumber Oxygen { get; } = AtomicNumber.Create(8);
        public static AtomicNumber Silicon { get; } = AtomicNumber.Create(14);
        public static AtomicNumber Phosphorous { get; } = AtomicNumber.Create(15);
        public static AtomicNumber Potassium { get; } = AtomicNumber.Create(19);
        public static AtomicNumber Calcium { get; } = AtomicNumber.Create(20);
        public static AtomicNumber Manganese { get; } = AtomicNumber.Create(25);


        public static AtomicNumber Molybdenum { get; } = AtomicNumber.Create(42);
        public static AtomicNumber Barium { get; } = AtomicNumber.Create(56);

        /// <summary>
        /// Carbon prints as "z=6".
        /// </summary>
        public override string ToString()
        {
            return $"z={Value}";
        }

    }
}
