/*
 * Declares a COM column interface that passes the mode as a bare IUnknown rather than a typed mode
 * interface. It adds read-only Normalization and BeamStopper objects, a shutter override flag, a
 * zoom availability flag and a focus strategy.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW;

[ComImport]
[Guid("CBC826CA-0556-486D-9A6D-E6CF54E95F0A")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IColumn2_5
{
    /// <summary>
    /// The result is an untyped runtime callable wrapper. A caller casts it to the interface it
    /// needs, and that cast triggers a QueryInterface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object GetMode();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetMode([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);
    [MethodImpl(MethodImplOptions.InternalCall)]
    double GetScanRotation();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetScanRotation([In] double Angle);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void BlankBeam();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void UnblankBeam();
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool GetBeamBlanked();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
    enForcedBlankState GetForcedBlankState();

        /// <summary>
        /// These properties take vtable slots after GetForcedBlankState, with the getter before the
        /// setter as written. ShutterOverrideOn and StemFocusStrategy therefore use two slots each,
        /// and the read-only properties use one.
        /// </summary>
        object Normalization { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] get; }
        object BeamStopper { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] get; }
        bool ShutterOverrideOn { get; set; }
        bool ZoomModeAvailable { get; }
        enStemFocusStrategy StemFocusStrategy { get; set; }
    }
