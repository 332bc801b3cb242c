using System;

namespace Rendario.Applications.SelveLix.Report.Types
{
    public class Densitygcm3 : StronglyTypedDouble<Densitygcm3>
    {

        /// <summary>
        /// The maximum Theoretical density according to : https://en.wikipedia.org/wiki/Density
        /// </summary>
        private const double MaxTheoreticalDensity = 23.0;

        /// <summary>
        /// Creates a new instance of the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentOutOfRangeException">value - Density must range from 0-{MaxTheoreticalDensity} - you tried to create at {value}</exception>
        public new static Densitygcm3 Create(double value)
        {
            // The range is inclusive at both ends. NaN passes this check because every comparison
            // with NaN is false.
            if (value < 0 || value > MaxTheoreticalDensity)
            {
                throw new ArgumentOutOfRangeException("value", $"Density must range from 0-{MaxTheoreticalDensity} - you tried to create at {value}");
            }
            // Only this Create checks the range. Arithmetic operators and Zero call the base
            // Create and skip it.
            return StronglyTypedDouble<Densitygcm3>.Create(value);
        }

        /// <summary>
        /// Creates an anonymous instance of this type.
        /// </summary>
        /// <returns></returns>
        public new static Densitygcm3 CreateAnonymous()
        {
            // value between 0 and 22
            return Create(22 * r.NextDouble());
        }

        /// <summary>
        /// Converts from Density (grams per Cubic Centimeter) and Area (micrometers squared) to WeightGrams (Grams)
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns></returns>
        public static WeightGrams operator *(Densitygcm3 a, AreaMicronsSquared b)
        {
            // The raw values are multiplied with no unit conversion factor applied.
            return WeightGrams.Create(a.Value * b.Value);
        }

        /// <summary>
        /// Converts from Area (micrometers squared) and Density (grams per Cubic Centimeter) to WeightGrams (Grams) 
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns></returns>
        public static WeightGrams operator *(AreaMicronsSquared a, Densitygcm3 b)
        {
            // Mirror of the other operand order, so area * density compiles too.
            return WeightGrams.Create(a.Value * b.Value);
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Unlike the other units, there is no space before the unit symbol.
            return $"{Math.Round(Value,1)}g/cm3";
        }
    }
}
