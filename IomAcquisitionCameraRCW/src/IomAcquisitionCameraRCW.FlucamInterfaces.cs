/*
 * Declares managed views of native camera COM interfaces, so code holding a runtime callable
 * wrapper can drive a camera detector, create and configure its acquisition contexts, and
 * calibrate reference images. Casting a wrapper to one of these interfaces makes the runtime call
 * QueryInterface with that interface's Guid. Each call then goes through the native vtable slot
 * that matches the member's position in the declaration. .NET does not lay out base interface
 * slots for a derived COM interface, so each derived interface here restates its base's members
 * with new, in the base's slot order, before its own additions.
 */
using IomAcquisitionCoreRCW;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
    /// <summary>
    /// The Guid must match the native IID; if the wrapped object does not answer QueryInterface for
    /// it, the cast fails with InvalidCastException. With an IUnknown-only layout, calls are bound
    /// by slot position, not by name or DispId. Members must therefore not be reordered, removed or
    /// inserted in the middle, and new members can only go at the end.
    /// </summary>
    [ComImport]
    [Guid("96DEF89B-CD22-4460-8785-911B7230BC52")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFlucam2 : ICameraDetector3
    {
        /// <summary>
        /// Without MarshalAs, a bool in a COM interop method is marshalled by default as a two-byte
        /// VARIANT_BOOL. PreserveSig is not set, so the native slot returns an HRESULT and this
        /// value arrives through the trailing out parameter; a failing HRESULT is thrown as an
        /// exception instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool IsRetractable();

        /// <summary>
        /// ComAliasName only records the type library alias of the enum. The value crosses as its
        /// underlying integer, so the managed enum members must keep the native numbering.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
        new DetectorInsertionState GetInsertionState();

        /// <summary>
        /// Insert, BeginInsert and WaitForInsert take no arguments and return nothing, so the only
        /// result a caller can see from them is an exception raised from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Insert();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void BeginInsert();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void WaitForInsert();

        /// <summary>
        /// The retract trio has the same signatures as the insertion trio and takes the slots
        /// directly after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Retract();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void BeginRetract();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void WaitForRetract();

        /// <summary>
        /// WaitForSettling, like the other void members, reports failure only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void WaitForSettling();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool IsAvailable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool IsEnabled();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Enable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Disable();

        /// <summary>
        /// MarshalAs Interface means the native side hands back an interface pointer, which the
        /// runtime wraps in a runtime callable wrapper typed as the declared interface; a null
        /// pointer arrives as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICameraExposureSettings CreateExposureSettings();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
        new CameraShutter GetShutter();

        /// <summary>
        /// [In] marks the shutter value as input only, so nothing is copied back into the argument
        /// after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetShutter([In][ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICameraTask2 CreateTask();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICameraContext2 CreateContext();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();

        /// <summary>
        /// CreateFlucamContext is typed to return IFlucamContext2, so callers reach Fractionation,
        /// ElectronCounting and the settable Gain without a further cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IFlucamContext2 CreateFlucamContext();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICameraHDRExposureSettings CreateHDRExposureSettings();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IFlucamAutoExposureSettings CreateAutoExposureSettings();

        /// <summary>
        /// RangeFloat and RangeInt are marshalled as interfaces, so each range comes back as a
        /// wrapped COM object rather than a value struct.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Rendario.Common.gen.RangeFloat GetGainRange();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Rendario.Common.gen.RangeInt GetFilterFactorRange();
    }

    /// <summary>
    /// The context used for reference images restates ICameraContext in order and then adds Gain
    /// with DispId 1. Compared with IFlucamContext, its Gain is read-only and it has no Filter, so
    /// its layout ends one slot earlier after the getter.
    /// </summary>
    [ComImport]
    [Guid("7699379A-23E4-4495-AFC4-A1622D7A3E66")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFlucamReferenceImageContext : ICameraContext
    {
        /// <summary>
        /// Detector and Output are getter-only, so each takes exactly one slot, and each returns a
        /// wrapped interface pointer.
        /// </summary>
        [DispId(1610678272)]
        new IomAcquisitionCoreRCW.Detector2 Detector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610678273)]
        new Rendario.Imaging.gen.Pipeline.IPipelineSource Output
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Each read-write property takes two consecutive slots, getter first and then setter, in
        /// the order the accessors are written. Swapping them would shift every later slot.
        /// </summary>
        [ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        [DispId(1610743808)]
        new CameraAcquisitionMode AcquisitionMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
            get;
            // [param: In] passes the new mode to native code as input only.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
            set;
        }

        /// <summary>
        /// ReadoutArea and PixelBinning are set by passing an interface pointer. Any managed value
        /// assigned here must therefore be exposable as that COM interface.
        /// </summary>
        [DispId(1610743810)]
        new Rendario.Common.gen.RectangleInt ReadoutArea
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610743812)]
        new Rendario.Common.gen.Size2DInt PixelBinning
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610743814)]
        new ICameraExposureTypeSettings ExposureSettings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
        [DispId(1610743816)]
        new CameraCorrectionMode CorrectionMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
            set;
        }

        /// <summary>
        /// Revise returns its bool as a VARIANT_BOOL through the retval slot, like every other bool
        /// member without MarshalAs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool Revise();

        /// <summary>
        /// Clone is typed as the base ICameraContext. A caller who needs the reference image
        /// members must cast the result, which performs another QueryInterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICameraContext Clone();

        /// <summary>
        /// GetSaturationPoint returns a plain int through the retval pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int GetSaturationPoint();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Rendario.Common.gen.RangeFloat GetSupportedExposureTimeRange();

        /// <summary>
        /// DispId 1 matters only to late-bound callers; for vtable calls, this getter's slot comes
        /// from being the last member.
        /// </summary>
        [DispId(1)]
        new double Gain
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// This calibration interface has no base beyond IUnknown, so its two methods take the first
    /// slots after IUnknown's three.
    /// </summary>
    [ComImport]
    [Guid("63B44F8F-2A65-4822-BFF5-8A9807C2E5DA")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFlucamReferenceImageCalibration
    {
        /// <summary>
        /// The preset is a raw int passed straight to native code; no range is enforced on this
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFlucamReferenceImageContext CreateReferenceImageContext([In][ComAliasName("IomAcquisitionCameraRCW.CameraReferenceImageMode")] CameraReferenceImageMode mode, [In] int preset);

        /// <summary>
        /// The image is passed in as an interface pointer. [In] means the call does not replace the
        /// caller's reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetReferenceImage([In][ComAliasName("IomAcquisitionCameraRCW.CameraReferenceImageMode")] CameraReferenceImageMode mode, [In] int preset, [In][MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage img);
    }

    /// <summary>
    /// Both base methods are restated in the same order, so GetPresetsCount lands in the third slot
    /// after IUnknown.
    /// </summary>
    [ComImport]
    [Guid("65D2D7D3-CB85-4794-92D0-FAFE93A7A675")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFlucamReferenceImageCalibration2 : IFlucamReferenceImageCalibration
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IFlucamReferenceImageContext CreateReferenceImageContext([In][ComAliasName("IomAcquisitionCameraRCW.CameraReferenceImageMode")] CameraReferenceImageMode mode, [In] int preset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetReferenceImage([In][ComAliasName("IomAcquisitionCameraRCW.CameraReferenceImageMode")] CameraReferenceImageMode mode, [In] int preset, [In][MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage img);

        /// <summary>
        /// GetPresetsCount returns its count as a plain int retval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetPresetsCount();
    }

    /// <summary>
    /// This interface restates ICameraContext2. Here Clone comes after
    /// GetSupportedExposureTimeRange, while in IFlucamContext it comes right after Revise, because
    /// each interface follows its own base's slot order. Do not align the two.
    /// </summary>
    [ComImport]
    [Guid("A30E8929-479D-4076-91AE-ACDE36D51B24")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFlucamContext2 : ICameraContext2
    {
        [DispId(1610678272)]
        new IomAcquisitionCoreRCW.Detector2 Detector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610678273)]
        new Rendario.Imaging.gen.Pipeline.IPipelineSource Output
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Here DispId is written before ComAliasName; attribute order has no effect on slot
        /// layout.
        /// </summary>
        [DispId(1610743808)]
        [ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        new CameraAcquisitionMode AcquisitionMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
            set;
        }

        [DispId(1610743810)]
        new Rendario.Common.gen.RectangleInt ReadoutArea
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610743812)]
        new Rendario.Common.gen.Size2DInt PixelBinning
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610743814)]
        new ICameraExposureTypeSettings ExposureSettings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
        [DispId(1610743816)]
        new CameraCorrectionMode CorrectionMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool Revise();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new int GetSaturationPoint();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Rendario.Common.gen.RangeFloat GetSupportedExposureTimeRange();

        /// <summary>
        /// Clone is typed as ICameraContext2, so reaching the Flucam-specific members on the copy
        /// needs a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICameraContext2 Clone();

        /// <summary>
        /// Fractionation is read and written as a wrapped interface object, and its setter passes
        /// an interface pointer to native code.
        /// </summary>
        [DispId(1610743822)]
        new IFractionationType Fractionation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// ElectronCounting crosses as a VARIANT_BOOL in both directions.
        /// </summary>
        [DispId(1610743824)]
        new bool ElectronCounting
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// GetFractionIncrementSize returns a plain int through the retval pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int GetFractionIncrementSize();

        /// <summary>
        /// Gain is read-write here, unlike in IFlucamReferenceImageContext, and it crosses as an
        /// unchanged eight-byte double.
        /// </summary>
        [DispId(1)]
        new double Gain
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Filter has only a getter, so it adds a single slot at the end of the layout.
        /// </summary>
        [DispId(2)]
        new ICameraFilter Filter
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// This settings interface restates only the Type property of ICameraExposureTypeSettings and
    /// adds no slots of its own. A value from CreateAutoExposureSettings therefore fits a context's
    /// ExposureSettings, which takes that base type.
    /// </summary>
    [ComImport]
    [Guid("CCBB9272-E937-49D1-8EC0-2967C651E626")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFlucamAutoExposureSettings : ICameraExposureTypeSettings
    {
        /// <summary>
        /// The Guid comes back by value as a sixteen-byte struct through the retval pointer.
        /// </summary>
        [DispId(1610678272)]
        new Guid Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// IFlucamContext restates ICameraContext in the same order as IFlucamReferenceImageContext.
    /// The two layouts differ only after Gain's getter: here a Gain setter slot and a Filter getter
    /// slot follow.
    /// </summary>
    [ComImport]
    [Guid("9C32634D-3403-482B-BA42-8E5BB2B76376")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFlucamContext : ICameraContext
    {
        [DispId(1610678272)]
        new IomAcquisitionCoreRCW.Detector2 Detector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610678273)]
        new Rendario.Imaging.gen.Pipeline.IPipelineSource Output
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        [DispId(1610743808)]
        new CameraAcquisitionMode AcquisitionMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
            set;
        }

        [DispId(1610743810)]
        new Rendario.Common.gen.RectangleInt ReadoutArea
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610743812)]
        new Rendario.Common.gen.Size2DInt PixelBinning
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610743814)]
        new ICameraExposureTypeSettings ExposureSettings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
        [DispId(1610743816)]
        new CameraCorrectionMode CorrectionMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool Revise();

        /// <summary>
        /// Clone is typed as ICameraContext, so a cast is needed to use the copy as IFlucamContext.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICameraContext Clone();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new int GetSaturationPoint();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Rendario.Common.gen.RangeFloat GetSupportedExposureTimeRange();

        /// <summary>
        /// The Gain setter takes the slot right after its getter, and Filter's getter comes after
        /// both.
        /// </summary>
        [DispId(1)]
        new double Gain
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(2)]
        new ICameraFilter Filter
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
