/*
 * Declares a COM interface through which managed code reads and writes a DC deflector's alignment
 * values as CoordinateFloat COM objects: tilt, shift, their pivot points and a lower correction.
 * It also exposes a read-only ShiftWobbler.
 */
namespace IomOpticsRCW {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Calls go through the IUnknown vtable by slot, so the order of the members below must match the
/// native interface layout.
/// </summary>
[ComImport, Guid("6C0BFA89-8B5A-48DA-A5A2-DB8BFA4B9CBF") , InterfaceType(ComInterfaceType.InterfaceIsIUnknown) , TypeLibType(TypeLibTypeFlags.FOleAutomation) ]
public interface IDcDeflectorAlignments2 {
    // Attributes
    [DispId(1610678272)]
    Rendario.Common.gen.CoordinateFloat Tilt { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    [DispId(1610678274)]
    Rendario.Common.gen.CoordinateFloat Shift { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    [DispId(1610678276)]
    Rendario.Common.gen.CoordinateFloat TiltPivotPoint { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    [DispId(1610678278)]
    Rendario.Common.gen.CoordinateFloat ShiftPivotPoint { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    [DispId(1610678280)]
    Rendario.Common.gen.CoordinateFloat LowerCorrection { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    /// <summary>
    /// ShiftWobbler has no setter and comes back as a bare IUnknown object, so callers cast it to
    /// the interface they expect.
    /// </summary>
    [DispId(1610678282)]
    object ShiftWobbler { [return: MarshalAs(UnmanagedType.IUnknown)]get; }
}

}
