/*
 * Holds an atomic number and a concentration fraction. The constructor validates both before
 * storing, so an instance never holds an atomic number outside 1 to 92 or a concentration outside
 * 0 to 1.
 */
using System;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class ElementConcentration
    {
        public ElementConcentration(int atomicNumber, double concentration)
        {
            // Both bounds are inclusive: 1 and 92 pass, while 0 or 93 throws before anything is
            // assigned.
            if (atomicNumber < 1 || atomicNumber > 92)
            {
                throw new ArgumentException("Invalid Atomic Number");
            }
            AtomicNumber = atomicNumber;

            // This checks the argument before it is stored in the property.
            if (concentration < 0.0 || concentration > 1.0)
            {
                throw new ArgumentException(string.Format("Invalid concentration: {0}", concentration));
            }
            Concentration = concentration;
        }

        public int AtomicNumber { get; private set; }
        public double Concentration { get; private set; }
    }
}
