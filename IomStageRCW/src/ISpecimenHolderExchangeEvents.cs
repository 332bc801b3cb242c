/*
 * Defines the sink callback for changes to the SpecimenHolderExchangeState, and a delegate with
 * the same signature, so .NET code can subscribe with an ordinary handler that receives the same
 * state value.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("081028E7-FCA1-4D94-9E49-E100357CC7C7")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface ISpecimenHolderExchangeEvents
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void StateChanged([In, ComAliasName("IomStageRCW.SpecimenHolderExchangeState")] SpecimenHolderExchangeState State);
}

[ComVisible(false)]
public delegate void ISpecimenHolderExchangeEvents_StateChangedEventHandler(
    [In, ComAliasName("IomStageRCW.SpecimenHolderExchangeState")] SpecimenHolderExchangeState State
);
