/*
 * Defines the sink callback that carries the new exchange-safety flag as a bool, along with a
 * delegate of the same shape so .NET handlers can receive it.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("0AE65043-E6EB-4562-BDA1-C187315082F4")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface ISpecimenHolderSafetyEvents
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ExchangeSafetyChanged([In] bool val);
}

[ComVisible(false)]
public delegate void ISpecimenHolderSafetyEvents_ExchangeSafetyChangedEventHandler(
    [In] bool val
);
