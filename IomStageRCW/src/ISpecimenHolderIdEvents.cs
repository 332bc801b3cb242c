/*
 * Defines the sink callback that reports, as a single bool, whether a holder id is available,
 * along with a delegate of the same signature for subscribing from .NET.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("5E6B4222-F71E-4B25-B235-830DF9F0F9FF")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface ISpecimenHolderIdEvents
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void HolderIdAvailabilityChanged([In] bool idAvailable);
}

[ComVisible(false)]
public delegate void ISpecimenHolderIdEvents_HolderIdAvailabilityChangedEventHandler(
    [In] bool idAvailable
);
