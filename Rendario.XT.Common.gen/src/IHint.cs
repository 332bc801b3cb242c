/*
 * Dual COM interface that reports the current hint as three values: a module ID string, an integer
 * hint ID and a VARIANT of parameters.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("B38B95E2-A4D2-4051-BCC0-2C8DC485F1A7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IHint
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void GetHint([MarshalAs(UnmanagedType.BStr)] out string moduleID, out int hintID, [MarshalAs(UnmanagedType.Struct)] out object @params);
    }
}
