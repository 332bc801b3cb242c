/*
 * Binds to a native calculator that returns one double computed from six doubles: the optimal and
 * actual working distances, the detector port mounting and azimuth, the detector sliding distance
 * and the specimen tilt.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("05CB2F5D-16E2-4115-9954-FDAC6B046823")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITakeOffAngleCalculator
    {
        /// <summary>
        /// The signature states no units, so callers must match what the native side expects.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double Calculate(
            [In] double OptimalWorkingDistance,
            [In] double WorkingDistance,
            [In] double DetectorPortMounting,
            [In] double DetectorPortAzimuth,
            [In] double DetectorSlidingDistance,
            [In] double SpecimenTilt);
    }
}
