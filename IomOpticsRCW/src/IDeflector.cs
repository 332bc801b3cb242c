/*
 * Declares the COM interface of a deflector that exposes only its identity, read as an enDeflector
 * value.
 */
namespace IomOpticsRCW {

using System;
using System.Runtime.InteropServices;

[ComImport, Guid("2A51C577-101F-4473-A29C-9FCFAB1A4010") , InterfaceType(ComInterfaceType.InterfaceIsIUnknown) , TypeLibType(TypeLibTypeFlags.FOleAutomation) ]
public interface IDeflector {
    // Attributes
    [DispId(1610678272)]
    [ComAliasName("IomOpticsRCW.enDeflector")]
    enDeflector Id { [return: ComAliasName("IomOpticsRCW.enDeflector")]get; }
}

}
