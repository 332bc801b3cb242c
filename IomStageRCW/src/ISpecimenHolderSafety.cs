/*
 * Lets callers check whether a holder exchange is safe through the IsExchangeSafe flag and fetch
 * the current warnings from GetExchangeWarnings as an ISpecimenHolderExchangeWarningCollection.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("7B9D6078-E72A-4896-8A37-F24BC61683D0")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISpecimenHolderSafety
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ISpecimenHolderExchangeWarningCollection GetExchangeWarnings();

        bool IsExchangeSafe { get; }
    }
