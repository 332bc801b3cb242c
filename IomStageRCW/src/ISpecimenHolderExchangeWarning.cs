/*
 * Describes one holder-exchange warning as a COM object whose only member is a read-only Id, typed
 * as enSpecimenHolderExchangeWarningId and tied by ComAliasName to its type-library name.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("24FDDB89-06D7-48F6-8174-D16C33D2D06C")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISpecimenHolderExchangeWarning
{
    [DispId(1)]
    [ComAliasName("IomStageRCW.enSpecimenHolderExchangeWarningId")]
    enSpecimenHolderExchangeWarningId Id
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomStageRCW.enSpecimenHolderExchangeWarningId")]
        get;
    }
}
