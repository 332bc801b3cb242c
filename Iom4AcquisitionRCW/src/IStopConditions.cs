/*
 * Declares a COM vtable interface for stop conditions: it checks whether an interface id is
 * supported, creates a condition for that id, clears the condition, and reads the current one as a
 * bare IUnknown.
 */
namespace Iom4AcquisitionRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C402BD13-3A94-4D2E-B9FE-24B0F9D61C4C")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IStopConditions
    {
        /// <summary>
        /// This is an indexed property getter declared as a method; the Guid goes by reference so
        /// it marshals as a pointer to the id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6001_0000)]
        bool get_SupportsStopCondition([In] ref Guid iid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object CreateStopCondition([In] ref Guid iid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearStopCondition();

        [DispId(0x6001_0003)]
        object StopCondition { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}
