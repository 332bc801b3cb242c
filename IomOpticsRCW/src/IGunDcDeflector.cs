/*
 * Declares the COM interface of a gun DC deflector, extending IDcDeflector with an Id, a typed
 * alignments object, and raw shift and tilt values as CoordinateFloat.
 */
namespace IomOpticsRCW {

using System;
using System.Runtime.InteropServices;

[ComImport, Guid("3180705B-8706-4C65-92E2-0786D275F564") , InterfaceType(ComInterfaceType.InterfaceIsIUnknown) , TypeLibType(TypeLibTypeFlags.FOleAutomation) ]
public interface IGunDcDeflector : IDcDeflector {
    // Attributes
    [DispId(1610678272)]
    [ComAliasName("IomOpticsRCW.enDeflector")]
    enDeflector Id { [return: ComAliasName("IomOpticsRCW.enDeflector")]get; }
    /// <summary>
    /// Alignments is marshaled as a typed IGunDcDeflectorAlignments, so no cast is needed.
    /// </summary>
    [DispId(1610809344)]
    IGunDcDeflectorAlignments Alignments { [return: MarshalAs(UnmanagedType.Interface)]get; }
    /// <summary>
    /// RawShift and RawTilt pass CoordinateFloat COM objects by interface pointer in both
    /// directions.
    /// </summary>
    [DispId(1610809345)]
    Rendario.Common.gen.CoordinateFloat RawShift { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    [DispId(1610809347)]
    Rendario.Common.gen.CoordinateFloat RawTilt { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
}

}
