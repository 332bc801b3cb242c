/*
 * Exposes holder exchange as split calls: each Begin method starts an operation and returns
 * nothing, each has a separate WaitFor partner, and State reads the current
 * SpecimenHolderExchangeState.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("ACBC99A1-CC77-4227-B87D-EF51FF7EB52D")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISpecimenHolderExchange
{
        SpecimenHolderExchangeState State { get; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    void BeginInsert();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForInsert();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void BeginRetract();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForRetract();
}
