/*
 * Declares a COM interface that switches external precession on and off with two argument-less
 * calls.
 */
namespace IomOpticsRCW {

using System;
using System.Runtime.InteropServices;

[ComImport, Guid("2BE1FFB8-7A27-4400-A9BB-1A2BED5A25BF") , InterfaceType(ComInterfaceType.InterfaceIsIUnknown) , TypeLibType(TypeLibTypeFlags.FOleAutomation) ]
public interface IExternalPrecession {
    // Methods
    void Enable();
    void Disable();
}

}
