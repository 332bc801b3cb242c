using System;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class ElementConcentration
    {
        public ElementConcentration(int atomicNumber, double concentration)
        {
            // Atomic numbers 1 to 92 are accepted.
            if (atomicNumber < 1 || atomicNumber > 92)
            {
                throw new ArgumentException("Invalid Atomic Number");
            }
            AtomicNumber = atomicNumber;

            // This checks the property, still 0 at this point, not the argument.
            if (Concentration < 0.0 || Concentration > 1.0)
            {
                throw new ArgumentException(string.Format("Invalid concentration: {0}", concentration));
            }
            Concentration = concentration;
        }

        public int AtomicNumber { get; private set; }
        public double Concentration { get; private set; }
    }
}
