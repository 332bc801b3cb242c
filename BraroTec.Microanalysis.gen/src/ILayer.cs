/*
 * Declares a COM interface whose only member returns an array of unsigned integers marshalled from
 * the native side.
 */
namespace BraroTec.Microanalysis.gen {
    using System;

    [
        System.Runtime.InteropServices.ComImport(),
        System.Runtime.InteropServices.Guid("DE138740-BFDE-407F-93C3-4D976C37029E"),
        System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), 
        System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface ILayer {

        /// <summary>
        /// The array arrives as a SAFEARRAY of VT_UINT and is converted to a managed uint[]. Its
        /// length and contents are set by the native implementation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UINT)]
        uint[] GetPixelToSegmentMapping();
    }
}
