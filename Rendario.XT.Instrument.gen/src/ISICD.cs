/*
 * Declares a dual COM interface that extends IDetector and hides two of its members with `new`, so
 * calls made through an ISICD reference bind to these declarations and their dispatch IDs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("0D01B10A-67BC-45E3-8F66-8769AB31882E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISICD : IDetector
    {
        /// <summary>
        /// DispId 020 is decimal 20, since C# has no octal literals; the grid item comes back
        /// through the out parameter as an interface reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(020)]
        new void GridVoltage([MarshalAs(UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Grid);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(021)]
        new void DefaultGridVoltage(out Double DefaultGridVoltage);
    }
}
