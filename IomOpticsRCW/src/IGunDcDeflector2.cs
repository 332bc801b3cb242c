/*
 * Declares a gun DC deflector interface with the same members as IGunDcDeflector, except that
 * Alignments comes back untyped.
 */
namespace IomOpticsRCW {

using System;
using System.Runtime.InteropServices;

[ComImport, Guid("5A04A624-F35C-4338-96D6-E12002DDC49A") , InterfaceType(ComInterfaceType.InterfaceIsIUnknown) , TypeLibType(TypeLibTypeFlags.FOleAutomation) ]
public interface IGunDcDeflector2 : IDcDeflector {
    // Attributes
    [DispId(1610678272)]
    [ComAliasName("IomOpticsRCW.enDeflector")]
    enDeflector Id { [return: ComAliasName("IomOpticsRCW.enDeflector")]get; }
    /// <summary>
    /// Alignments is a bare IUnknown object, so callers cast it, for example to
    /// IGunDcDeflectorAlignments or IDcDeflectorAlignments2; a cast the object does not support
    /// throws InvalidCastException.
    /// </summary>
    [DispId(1610809344)]
    object Alignments { [return: MarshalAs(UnmanagedType.IUnknown)]get; }
    [DispId(1610809345)]
    Rendario.Common.gen.CoordinateFloat RawShift { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    [DispId(1610809347)]
    Rendario.Common.gen.CoordinateFloat RawTilt { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
}

}
