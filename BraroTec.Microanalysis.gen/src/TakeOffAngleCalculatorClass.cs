/*
 * Wraps a creatable COM calculator whose single extern method takes six doubles and returns one
 * double computed entirely on the native side. The inputs are the optimal and actual working
 * distances, the detector port mounting, azimuth and sliding distance, and the specimen tilt.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("742EB394-DA71-4DF2-A87E-4585485431D8"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class TakeOffAngleCalculatorClass : ITakeOffAngleCalculator, TakeOffAngleCalculator
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double Calculate([In] double OptimalWorkingDistance, [In] double WorkingDistance, [In] double DetectorPortMounting, [In] double DetectorPortAzimuth, [In] double DetectorSlidingDistance, [In] double SpecimenTilt);
    }
}
