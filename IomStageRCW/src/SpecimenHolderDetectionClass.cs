/*
 * Declares the COM class for holder presence detection. Creating it with new asks COM for the
 * object registered under its GUID, and each extern method forwards to that object at run time.
 * With ClassInterfaceType.None, no class interface is generated, so callers work through the
 * interfaces the class implements.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("377EF01A-B3AA-4765-B7AD-D2604F9B3BE8")]
[ClassInterface(ClassInterfaceType.None)]
[ComSourceInterfaces("IomStageRCW.ISpecimenHolderPresenceDetectionEvents\0\0")]
public partial class SpecimenHolderDetectionClass
    : ISpecimenHolderPresenceDetection,
        SpecimenHolderDetection,
        ISpecimenHolderPresenceDetectionEvents_Event
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void StartDetection();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomStageRCW.enDetectionResult")]
    public virtual extern enDetectionResult WaitForDetectionResult(
        [MarshalAs(UnmanagedType.BStr)] out string detectedCode
    );
}
