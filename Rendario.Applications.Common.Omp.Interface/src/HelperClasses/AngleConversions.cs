/*
 * Extension that converts degrees to radians by multiplying by pi over 180; for example,
 * 90.0.ToRadians() gives about 1.5708.
 */
using System;

namespace Rendario.Applications.Common.Omp.Interface.HelperClasses
{
    public static class AngleConversions
    {
        public static double ToRadians(this double degrees) => degrees * Math.PI / 180;
    }
}
