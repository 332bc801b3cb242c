/*
 * Declares an IUnknown-only COM interface that writes and reads a single BSTR value.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("DEE27AFA-1704-43F4-8613-19D8FAFD926C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStringPersist
    {
        /// <summary>
        /// If a caller leaves out enCallType, the C# compiler inserts enCallTypeSynchronous at the
        /// call site. Changing this default therefore only affects callers once they are
        /// recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetValue([In, MarshalAs(UnmanagedType.BStr)] string Value, [In] enCallType enCallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetValue();
    }
}
