/*
 * Declares an IUnknown-only COM interface with two parameterless calls, Load and Save. Its vtable
 * slots follow declaration order, so Load must stay before Save.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("49BFD8F6-918B-4B43-BF27-4E59C4E2E5A7")]
    public interface IPersistData
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Load();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();
    }
}
