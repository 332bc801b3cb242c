/*
 * Wraps holder presence detection: StartDetection returns nothing, so the outcome comes only from
 * WaitForDetectionResult, which returns an enDetectionResult and hands back the detected code as a
 * BSTR converted to a string.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("EFD2035E-D8C3-4B57-A977-EB0D9E2F6DEA")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISpecimenHolderPresenceDetection
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartDetection();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomStageRCW.enDetectionResult")]
    enDetectionResult WaitForDetectionResult(
        [MarshalAs(UnmanagedType.BStr)] out string detectedCode
    );
}
