/*
 * Declares the COM interface holding a gun DC deflector's alignments: tilt, shift, their pivot
 * points and a lower correction, plus spot-list members. The first five members use the same
 * DispIds as in IDcDeflectorAlignments2, while the spot-list members sit in a separate DispId
 * range.
 */
namespace IomOpticsRCW {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Member order must match the native vtable, because calls on an IUnknown-based interface are
/// dispatched by slot.
/// </summary>
[ComImport, Guid("B4F3D80A-D918-408A-8F37-DC443DF7AA30") , InterfaceType(ComInterfaceType.InterfaceIsIUnknown) , TypeLibType(TypeLibTypeFlags.FOleAutomation) ]
public interface IGunDcDeflectorAlignments : IDcDeflectorAlignments {
    // Attributes
    [DispId(1610678272)]
    Rendario.Common.gen.CoordinateFloat Tilt { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    [DispId(1610678274)]
    Rendario.Common.gen.CoordinateFloat Shift { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    [DispId(1610678276)]
    Rendario.Common.gen.CoordinateFloat TiltPivotPoint { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    [DispId(1610678278)]
    Rendario.Common.gen.CoordinateFloat ShiftPivotPoint { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    /// <summary>
    /// LowerCorrection is set and read like the other alignment values, as a CoordinateFloat passed
    /// by interface pointer.
    /// </summary>
    [DispId(1610678280)]
    Rendario.Common.gen.CoordinateFloat LowerCorrection { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    /// <summary>
    /// SpotListArray crosses as a SAFEARRAY of IUnknown, so it arrives as object[] whose elements
    /// must be cast, and it is replaced as a whole array through the setter.
    /// </summary>
    [DispId(1610743808)]
    object[] SpotListArray { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]get; [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN), In]set; }
    /// <summary>
    /// SpotList is a single CoordinateFloat, and nothing in this interface ties it to the entries
    /// of SpotListArray.
    /// </summary>
    [DispId(1610743810)]
    Rendario.Common.gen.CoordinateFloat SpotList { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
}

}
