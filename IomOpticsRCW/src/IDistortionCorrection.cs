/*
 * Declares a COM interface holding distortion data: a distortion value and its correction as
 * CoordinateFloat objects, a collection of corrections, and a StigToStig 2D transformation matrix.
 */
namespace IomOpticsRCW {

using System;
using System.Runtime.InteropServices;

[ComImport, Guid("2344BA8B-F36B-4578-AC48-15F980F2FA5E") , InterfaceType(ComInterfaceType.InterfaceIsIUnknown) , TypeLibType(TypeLibTypeFlags.FOleAutomation) ]
public interface IDistortionCorrection {
    // Attributes
    [DispId(1610678272)]
    Rendario.Common.gen.CoordinateFloat Distortion { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    [DispId(1610678274)]
    Rendario.Common.gen.CoordinateFloat DistortionCorrection { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
    /// <summary>
    /// The collection crosses as a SAFEARRAY of IUnknown, so it arrives as object[] whose elements
    /// must be cast, and updates go back through the setter as a whole array.
    /// </summary>
    [DispId(1610678276)]
    object[] DistortionCorrectionCollection { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]get; [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN), In]set; }
    /// <summary>
    /// StigToStig is typed as a TransformationMatrix2D rather than a coordinate.
    /// </summary>
    [DispId(1610678278)]
    Rendario.Common.gen.TransformationMatrix2D StigToStig { [return: MarshalAs(UnmanagedType.Interface)]get; [param: MarshalAs(UnmanagedType.Interface), In]set; }
}

}
