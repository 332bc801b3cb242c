/*
 * Declares an imported COM interface whose three parameterless methods are forwarded to a native
 * object, with no managed implementation.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// InterfaceType(1) makes this IUnknown-based, so calls bind to vtable slots by declaration
    /// order; reordering the methods would invoke the wrong native entries.
    /// </summary>
    [ComImport, TypeLibType(256), Guid("1B3643C8-4005-48E9-A132-3F9E0C3F4161"), InterfaceType(1)]
    public interface ILoadSaveAlignment
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Commit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reload();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteUserData();
    }
}
