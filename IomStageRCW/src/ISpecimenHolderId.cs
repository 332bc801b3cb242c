namespace IomStageRCW;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The identification of the inserted specimen holder, when the holder carries one. Changes of
/// its availability arrive through ISpecimenHolderIdEvents.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface ISpecimenHolderId
{
    bool IsHolderIdAvailable { get; }

    string PartNumber { [return: MarshalAs(UnmanagedType.BStr)] get; }

    string SerialNumber { [return: MarshalAs(UnmanagedType.BStr)] get; }
}
