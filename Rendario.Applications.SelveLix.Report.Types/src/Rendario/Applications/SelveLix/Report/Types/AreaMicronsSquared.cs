/*
 * Area in square microns as a typed double; dividing it by a length gives a length.
 */
using System;

namespace Rendario.Applications.SelveLix.Report.Types
{
    public class AreaMicronsSquared:StronglyTypedDouble<AreaMicronsSquared>
    {


        public override string ToString()
        {
            return $"{Math.Round(Value,2)} um^2";
        }

        /// <summary>
        /// For example, 6 um^2 / 2 um gives 3 um; a zero length gives infinity or NaN by double
        /// rules.
        /// </summary>
        public static LengthMicrons operator /(AreaMicronsSquared a, LengthMicrons b)
        {
            return LengthMicrons.Create(a.Value / b.Value);
        }
    }
}
