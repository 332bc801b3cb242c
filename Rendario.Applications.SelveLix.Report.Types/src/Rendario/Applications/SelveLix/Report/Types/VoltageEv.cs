/*
 * Voltage in electron-volts, printed to one decimal place.
 */
using System;

namespace Rendario.Applications.SelveLix.Report.Types
{
    public sealed class VoltageEv : StronglyTypedDouble<VoltageEv>
    {
        /// <summary>
        /// Takes the absolute value of this side only, so -3 eV against 5 eV is true.
        /// </summary>
        public bool IsMagnitudeLessThan(VoltageEv other)
        {

            return Math.Abs(Value) < other.Value;
        }



        public override string ToString()
        {
            return $"{Math.Round(Value,1)} eV";
        }   
    }
}
