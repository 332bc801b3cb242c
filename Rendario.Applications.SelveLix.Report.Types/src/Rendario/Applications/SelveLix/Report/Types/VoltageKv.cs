/*
 * Voltage in kilovolts that converts to electron-volts and adds or subtracts plain doubles.
 */
using System;

namespace Rendario.Applications.SelveLix.Report.Types
{
    public sealed class VoltageKv : StronglyTypedDouble<VoltageKv>
    {
        /// <summary>
        /// Uses four places at or below 1 kV, so 0.12345 prints "0.1235 kV" and 2.34567 prints
        /// "2.346 kV".
        /// </summary>
        public override string ToString()
        {
            int places = 3;
            if (Value <= 1)
            {
                //examine extremely low energy beams with the proper resolution:
                places = 4;
            }

            return $"{Math.Round(Value, places)} kV";
        }

        /// <summary>
        /// Scales by 1000, so 1.5 kV becomes 1500 eV.
        /// </summary>
        public VoltageEv ToVoltageEv()
        {
            return VoltageEv.Create(Value * 1000);
        }

        /// <summary>
        /// Adds and subtracts doubles here, since the base class has mixed double overloads only
        /// for * and /.
        /// </summary>
        public static VoltageKv operator - (VoltageKv a, double b)
        {
            return VoltageKv.Create(a.Value - b);
        }

        public static VoltageKv operator + (VoltageKv a, double b)
        {
            return VoltageKv.Create(a.Value + b);
        }

        public static VoltageKv operator - (double a, VoltageKv b)
        {
            return VoltageKv.Create(a - b.Value);
        }

        public static VoltageKv operator + (double a, VoltageKv b)
        {
            return VoltageKv.Create(a + b.Value);
        }
    }
}
