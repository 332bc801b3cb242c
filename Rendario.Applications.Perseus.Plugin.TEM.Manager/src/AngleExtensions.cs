/*
 * Folds an angle into the half-open range (-180, 180] degrees.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Rendario.Applications.Perseus.Plugin.TEM.Util
{
    public static class AngleExtensions
    {
        /// <summary>
        /// The same angle within (-180, 180] degrees, e.g. 350 degrees as -10.
        /// </summary>
        public static Angle Unwind180ToNeg180(this Angle angle)
        {
            // C#'s % keeps the dividend's sign: -370 gives -10, and 540 gives 180, which stays.
            double degrees = angle.Degrees % 360;
            if (degrees > 180)
            {
                degrees -= 360;
            }
            else if (degrees <= -180)
            {
                // For example, -190 becomes 170.
                degrees += 360;
            }
            return Angle.FromDegrees(degrees);
        }
    }
}
