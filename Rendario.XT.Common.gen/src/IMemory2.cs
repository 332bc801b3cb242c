/*
 * Vtable-bound COM interface with a single parameterless AddRecord call; a cast to this type
 * performs a QueryInterface for its GUID.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("7C5DBFA9-1B01-4E37-8ECB-C9D622050B0B"), TypeLibType(TypeLibTypeFlags.FDual)]
    public interface IMemory2
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddRecord();
    }
}
