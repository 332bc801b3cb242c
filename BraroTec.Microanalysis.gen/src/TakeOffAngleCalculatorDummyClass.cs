/*
 * Mirrors TakeOffAngleCalculatorClass under a different Guid, with the same
 * ITakeOffAngleCalculator interface and the same six-double Calculate. Which native implementation
 * answers depends only on which of the two classes is instantiated.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("41D8C8A8-8DE1-43D5-9FA1-DCA7CE340D28"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class TakeOffAngleCalculatorDummyClass : ITakeOffAngleCalculator, TakeOffAngleCalculatorDummy
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double Calculate([In] double OptimalWorkingDistance, [In] double WorkingDistance, [In] double DetectorPortMounting, [In] double DetectorPortAzimuth, [In] double DetectorSlidingDistance, [In] double SpecimenTilt);
    }
}
