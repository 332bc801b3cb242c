/*
 * Declares a COM task interface that extends ITaskBase with start, stop, abort and wait calls,
 * each dispatched into native code.
 */
namespace IomAcquisitionCoreRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// As an IUnknown-based interface it is bound by vtable slot, so member order must match the
    /// native interface.
    /// </summary>
    [ComImport, Guid("91C6BB9E-B96F-4767-BC45-9E6D6B7F82AB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ITask : ITaskBase
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsStartable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Wait();
    }
}
