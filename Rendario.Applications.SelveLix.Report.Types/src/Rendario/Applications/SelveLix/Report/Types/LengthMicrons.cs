/*
 * Length in microns as a typed double that turns into a pixel count, a scaled length or an area.
 * Each operator unwraps Value, does plain double math and wraps the result again.
 */
using System;

namespace Rendario.Applications.SelveLix.Report.Types
{
    public class LengthMicrons:StronglyTypedDouble<LengthMicrons>
    {



        public override string ToString()
        {
            return $"{Math.Round(Value, 1)} um";
        }

        /// <summary>
        /// Gives a raw pixel count, such as 10 um / 0.5 um/pixel = 20. A resolution within 100 *
        /// double.Epsilon of zero returns double.MaxValue instead of dividing.
        /// </summary>
        public static double operator /(LengthMicrons a, MicronsPerPixel b)
        {
            if (Math.Abs(b.Value) <= double.Epsilon * 100)
            {
                return double.MaxValue;
            }
            return a.Value / b.Value;
        }

        public static LengthMicrons operator *(LengthMicrons a, double scale)
        {
            return LengthMicrons.Create(a.Value * scale);
        }
        public static LengthMicrons operator *(double scale, LengthMicrons a)
        {
            return LengthMicrons.Create(a.Value * scale);
        }

        public static LengthMicrons operator *(LengthMicrons a, Int32 scale)
        {
            return LengthMicrons.Create(a.Value * scale);
        }
        public static LengthMicrons operator *(Int32 scale, LengthMicrons a)
        {
            return LengthMicrons.Create(a.Value * scale);
        }
        
        /// <summary>
        /// Two lengths make an area, so 2 um * 3 um gives 6 um^2.
        /// </summary>
        public static AreaMicronsSquared operator *(LengthMicrons a, LengthMicrons b)
        {
            return AreaMicronsSquared.Create(a.Value * b.Value);
        }
    }
}
