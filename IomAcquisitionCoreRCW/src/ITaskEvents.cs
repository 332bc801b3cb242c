/*
 * Describes a COM callback interface with two notifications: a task state change carrying a
 * TaskState value, and a bare error signal.
 */
namespace IomAcquisitionCoreRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), Guid("775B8AD8-1A65-4FF2-B5E2-555A3CE30461"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITaskEvents
    {
        /// <summary>
        /// PreserveSig uses the signature as written, with no HRESULT-to-exception conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnStateChanged([ComAliasName("IomAcquisitionCoreRCW.TaskState")] TaskState argTaskState);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnError();
    }
}
