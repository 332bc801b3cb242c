/*
 * Declares a COM interface that reads an angle as a double in a chosen unit.
 */
namespace BraroTec.Microanalysis.gen {
    using System;

    [
        System.Runtime.InteropServices.ComImport(),
        System.Runtime.InteropServices.Guid("B888E40E-9832-4F4C-A377-50015665E43A"),
        System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), 
        System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface IMaAngle {

        /// <summary>
        /// Fixed-unit read; As covers the other unit and prefix combinations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double AsDegree();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double AsRadian();

        /// <summary>
        /// Takes an angle type and a unit prefix, both enums. The parameter names carry no meaning
        /// of their own, so callers go by the two types and their order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double As(
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.MaAngleType __MIDL__IMaAngle0000, 
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.MaUnitPrefixType __MIDL__IMaAngle0001);
    }
}
