/*
 * Defines a sink callback that reports progress as a step number, a total step count and a
 * description passed as a BSTR and marshaled to a string.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("2F5FEA61-0770-425D-B754-11ADFD2F408A")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IStageProgressEvents
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ProgressChanged(
        [In] int step,
        [In] int totalSteps,
        [In, MarshalAs(UnmanagedType.BStr)] string description
    );
}
