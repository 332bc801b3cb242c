/*
 * Declares the COM callback interface that reports each change to external precession's enabled
 * and allowed states as a bool.
 */
namespace IomOpticsRCW {

using System;
using System.Runtime.InteropServices;

[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation) , Guid("85400595-9E0F-4238-B25B-7828DC06422C") , InterfaceType(ComInterfaceType.InterfaceIsIUnknown) ]
public interface IExternalPrecessionEvents {
    // Methods
    void IsEnabledChanged([In]bool val);
    void IsAllowedChanged([In]bool val);
}

}
