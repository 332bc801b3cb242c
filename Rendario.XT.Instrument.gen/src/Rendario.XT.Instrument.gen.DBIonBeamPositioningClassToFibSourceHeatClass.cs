/*
 * Declares managed bindings for native COM instrument objects and the value types passed to them.
 * Each ComImport class is tied by its Guid to a registered coclass, and every method is an extern
 * stub implemented by the runtime, so each call goes through the COM interop layer into native
 * code with no managed body. The classes expose no class interface of their own, and most name an
 * event-source interface through ComSourceInterfaces so that managed code can subscribe to native
 * events. The structs use sequential layout with fixed packing so that field order and offsets
 * match what the native side reads, and the enums name the integers that cross the boundary. Most
 * results come back through out parameters rather than return values.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;

    /// <summary>
    /// Four doubles in sequential layout with 8-byte packing give offsets 0, 8, 16 and 24 and a
    /// 32-byte record with no padding; the Guid identifies this record type to COM.
    /// </summary>
    [Guid("8E2946D1-2D8A-46A5-A7D6-230184624A11"), StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
    public struct DriftCorrectionParametersSingleAxis
    {
        /// <summary>
        /// Field order fixes the native offsets, so reordering or inserting fields changes the
        /// layout the native side reads.
        /// </summary>
        public double A0;
        public double A1;
        public double A2;
        public double A3;
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("CD497FE3-A212-48C6-AF84-B159A891BEBB"), ComSourceInterfaces("Rendario.XT.Instrument.gen.IDBBeamPositioningEvents\x0\x0")]
    public partial class DBIonBeamPositioningClass : IDBIonBeamPositioning, DBIonBeamPositioning, IDBBeamPositioningEvents_Event, IDBBeamPositioning
    {
        /// <summary>
        /// Target goes in by reference marked [In], so the marshaller treats it as input only; the
        /// outcome comes back through three out values: a Position, a float count of seconds and an
        /// int Limited flag.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Move([In] ref Position Target, [In] int Flags, out Position ActualTarget, out float ExpectedTimeInSeconds, out int Limited);
        /// <summary>
        /// Calls made through an IDBBeamPositioning reference bind to this explicit implementation
        /// rather than to the public virtual method; both carry the same signature, so the two stay
        /// interchangeable for callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.Move([In] ref Position Target, [In] int Flags, out Position ActualTarget, out float ExpectedTimeInSeconds, out int Limited);
        /// <summary>
        /// Takes a single Position by reference and returns nothing, so any effect can only be
        /// observed through later queries or events.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void StartTrack([In] ref Position TargetAfter1Sec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.StartTrack([In] ref Position TargetAfter1Sec);
        /// <summary>
        /// Pairs an image-space position with an int Flags value whose bits are interpreted
        /// natively.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ImageGet([In] ref ImagePos Position, [In] int Flags);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.ImageGet([In] ref ImagePos Position, [In] int Flags);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void ImageTrack([In] ref ImagePos Position);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.ImageTrack([In] ref ImagePos Position);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ImageShift([In] ref ImagePos Position);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.ImageShift([In] ref ImagePos Position);
        /// <summary>
        /// Both positions go in by reference, and AxesMask is an int that the native side reads as
        /// a mask.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ImageAlign([In] ref Position Pos1, [In] ref Position Pos2, [In] int AxesMask);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.ImageAlign([In] ref Position Pos1, [In] ref Position Pos2, [In] int AxesMask);
        /// <summary>
        /// The bool argument is marshalled as a COM boolean, not as a managed byte.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetBeamShift([In] bool bCompensate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.ResetBeamShift([In] bool bCompensate);
        /// <summary>
        /// Converts an image-space position into a Position expressed in the requested coordinate
        /// system and returns it through Converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void ImageConvert([In] ref ImagePos ImagePosition, [In] enCoordinateSystemType System, out Position Converted);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.ImageConvert([In] ref ImagePos ImagePosition, [In] enCoordinateSystemType System, out Position Converted);
        /// <summary>
        /// PosType selects which position is read and System selects the frame it is expressed in;
        /// the result arrives only through the out parameter.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetPosition([In] enPositionType PosType, [In] enCoordinateSystemType System, out Position Pos);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.GetPosition([In] enPositionType PosType, [In] enCoordinateSystemType System, out Position Pos);
        /// <summary>
        /// The argument order differs from ImageConvert: the coordinate system comes first here and
        /// the input position second, so swapping between the two methods needs care.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern void ConvertCoordinates([In] enCoordinateSystemType System, [In] ref Position Pos, out Position Converted);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.ConvertCoordinates([In] enCoordinateSystemType System, [In] ref Position Pos, out Position Converted);
        /// <summary>
        /// Points is parameter index 0 and is named as the size parameter of both arrays, so it
        /// must agree with how many entries Specimen and UserUnit carry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void SetUserAlignment([In] int Points, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0, SizeConst=3), In] ImagePos[] Specimen, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0, SizeConst=3), In] ImagePos[] UserUnit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.SetUserAlignment([In] int Points, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0, SizeConst=3), In] ImagePos[] Specimen, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0, SizeConst=3), In] ImagePos[] UserUnit);
        /// <summary>
        /// Callers that omit Compensate pass false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void SetCompensation([In] ref Position Compensation, [In] bool Compensate = false);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.SetCompensation([In] ref Position Compensation, [In] bool Compensate = false);
        /// <summary>
        /// Reads back a compensation Position through an out parameter and mirrors the input shape
        /// of SetCompensation.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetCompensation(out Position Compensation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.GetCompensation(out Position Compensation);
        /// <summary>
        /// Takes no arguments and returns nothing, so success is visible only through a COM error
        /// raised as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        public virtual extern void LoadStageMapData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.LoadStageMapData();
        /// <summary>
        /// CallType is marked [Optional] with no explicit default, so a C# caller that omits it
        /// passes default(enCallType), the enum's zero value.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RotateCompucentric([In] double Rotation, [In] bool Relative, [In, Optional] enCallType CallType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.RotateCompucentric([In] double Rotation, [In] bool Relative, [In, Optional] enCallType CallType);
        /// <summary>
        /// Parameterless call; like the next one, it reports failure only through a COM error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        public virtual extern void CoupleZToFWD();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.CoupleZToFWD();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        public virtual extern void HeightMapInvalidate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDBBeamPositioning.HeightMapInvalidate();
    }

    /// <summary>
    /// The single member has the implicit value 0.
    /// </summary>
    public enum DetectorTypeCollectionEvents
    {
        event_DetectorTypeCollection_Changed
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("7E1A115C-F793-46E1-A47F-00550781D923"), ComSourceInterfaces("Rendario.XT.Instrument.gen.IElectronBeamBeamModeControlEvents\x0\x0")]
    public partial class ElectronBeamBeamModeControlClass : IElectronBeamBeamModeControl, ElectronBeamBeamModeControl, IElectronBeamBeamModeControlEvents_Event
    {
        /// <summary>
        /// CallType is optional; leaving it out sends the zero value of enCallType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void SetTargetValue([In] enEBeamMode State, [In, Optional] enCallType CallType);
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("E74443E6-BA9E-4164-88B9-65D6DB2505B6"), ComSourceInterfaces("Rendario.XT.Instrument.gen.IEBeamChargeNeutralizerEvents\x0\x0")]
    public partial class EBeamChargeNeutralizerClass : IEBeamChargeNeutralizer, EBeamChargeNeutralizer, IEBeamChargeNeutralizerEvents_Event
    {
        /// <summary>
        /// The needle and valve calls take no arguments and return nothing, so their outcome is
        /// observed through the event interface or a raised COM error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InsertNeedle();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RetractNeedle();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpenValve();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CloseValve();
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("8DD227C7-6437-45E8-A845-FC39A2057A10"), ComSourceInterfaces("Rendario.XT.Instrument.gen.IDetectorEvents\x0\x0")]
    public partial class ESEMClass : IESEM, ESEM, IDetectorEvents_Event
    {
        /// <summary>
        /// The ControlItemFloat comes back as an out interface pointer, marshalled as a COM
        /// interface and wrapped for managed use.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnhancedContrastVoltage([Out, MarshalAs(UnmanagedType.Interface)] out ControlItemFloat EnhancedContrast);
        /// <summary>
        /// Same pattern as the previous method, with DispId 21 (0x15) following DispId 20.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ModeVoltage([Out, MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Mode);
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("23B11379-E6A2-4F12-8BD5-1AF62E5C33D4"), ComSourceInterfaces("Rendario.XT.Instrument.gen.IDetectorEvents\x0\x0")]
    public partial class ETDClass : IETD, ETD, IDetectorEvents_Event, IDetector
    {
        /// <summary>
        /// This class uses the same DispIds 20 and 21 for its two voltage accessors as the class
        /// above, each returning a ControlItemFloat interface through an out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern void ScintillatorVoltage([Out, MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Scintillator);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GridVoltage([Out, MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Grid);
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("2E45D2E2-BC40-45F2-A199-9823A9BFFDC8"), ComSourceInterfaces("Rendario.XT.Instrument.gen.IElectronBeamAngleTypeForCP2ControlEvents\x0\x0")]
    public partial class ElectronBeamAngleTypeForCP2ControlClass : IElectronBeamAngleTypeForCP2Control, ElectronBeamAngleTypeForCP2Control, IElectronBeamAngleTypeForCP2ControlEvents_Event
    {
        /// <summary>
        /// Same SetTargetValue pattern as the other mode controls, taking an enBeamAngleTypeForCP2
        /// state and an optional call type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void SetTargetValue([In] enBeamAngleTypeForCP2 State, [In, Optional] enCallType CallType);
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("0DE459F2-6D6A-4ECA-94FB-4BF54D8BE0AF"), ComSourceInterfaces("Rendario.XT.Instrument.gen.ICPBeamEvents\x0\x0")]
    public partial class ElectronBeamClass : IElectronBeam, ElectronBeam, ICPBeamEvents_Event
    {
        /// <summary>
        /// SpecialName marks this as the getter of a parameterized COM property, so the three
        /// inputs are property arguments and the double is returned directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18), SpecialName]
        public virtual extern double get_ExpectedBeamDiameter([In] double HV, [In] double Spot, [In] double ApertureDiameter);
        /// <summary>
        /// The validity check returns its answer through the out bool instead of throwing for an
        /// invalid value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        public virtual extern void IsValidTargetHV([In] double HV, out bool ValidHV);
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsValidTargetWD([In] double wd, out bool ValidWD);
        /// <summary>
        /// Takes an HV and returns a MaxHV and MinWD pair; UHRModeWDLimits returns the same pair
        /// starting from a working distance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2b)]
        public virtual extern void UHRModeHVLimits([In] double HV, out double MaxHV, out double MinWD);
        /// <summary>
        /// Same two outputs as UHRModeHVLimits, but keyed on wd instead of HV.
        /// </summary>
        [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UHRModeWDLimits([In] double wd, out double MaxHV, out double MinWD);
    }

    /// <summary>
    /// Unlike most classes here, this one is not partial and names no event-source interface, so it
    /// raises no events to managed subscribers.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A84382DD-ADB2-4BFA-A464-D1B99FDEA28A")]
    public class ElectronSourceClass : ISchottkySource, ElectronSource
    {
        /// <summary>
        /// Parameterless call identified by DispId 5 for late-bound callers.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InstalledNew();
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Rendario.XT.Instrument.gen.IElectronBeamLensModeControlEvents\x0\x0"), Guid("3025C646-9C5E-4BF8-9576-E75AC2F6937F")]
    public partial class ElectronBeamLensModeClass : IElectronBeamLensModeControl, ElectronBeamLensMode, IElectronBeamLensModeControlEvents_Event, _IElectronBeamLensModeControlTest
    {

        /// <summary>
        /// This is the only method on this class with a DispId; the others bind through the vtable
        /// only.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enELensMode State, [Optional, In] enCallType CallType);

        /// <summary>
        /// Takes the state directly and has no call-type argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetValue([In] enELensMode State);

        /// <summary>
        /// The native BSTR result is converted into a managed string by the marshaller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string StateName([In] enELensMode State);

        /// <summary>
        /// Name is passed as a BSTR; which names are accepted is decided natively.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetStateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Pairs a state with an Allowed flag, marshalled as a COM boolean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetStateAllowed([In] enELensMode State, [In] bool Allowed);

    }

    /// <summary>
    /// The explicit values 0 to 6 must match the integers the native side reports, so members must
    /// not be renumbered or reordered.
    /// </summary>
    public enum ExchangeDeviceState
    {
        ExchangeDeviceState_Uninitialized = 0,
        ExchangeDeviceState_Initializing = 1,
        ExchangeDeviceState_Ready = 2,
        ExchangeDeviceState_Busy = 3,
        ExchangeDeviceState_Recovering = 4,
        ExchangeDeviceState_TAD = 5,
        ExchangeDeviceState_Error = 6
    }

    /// <summary>
    /// Implements IEnumerable, so a foreach over an instance works through the GetEnumerator below.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("62BE75A9-0473-4A59-A7AA-1AB28C6C7E9A")]
    public class ExchangeDevicesClass : IExchangeDevices, ExchangeDevices, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id, and the custom marshaler adapts the
        /// native IEnumVARIANT into a managed IEnumerator.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// SpecialName marks this as the getter of an indexed property; the device comes back as a
        /// COM interface pointer.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IExchangeDevice get_ItemByIndex([In] int ExchangeDeviceIndex);
    }

    /// <summary>
    /// Six doubles with 8-byte packing give offsets 0 through 40 in steps of 8 and a 48-byte
    /// struct; field order must match the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct ExchangePosition
    {
        public double x;
        public double y;
        public double z;
        public double t;
        public double r;
        public double b;
    }

    [ComImport, Guid("BC84259C-3F4A-4943-BBB6-B2925B5FFE4F"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Rendario.XT.Instrument.gen.IExternalModeSettingsEvents\x0\x0")]
    public partial class ExternalModeSettingsClass : IExternalModeSettings, ExternalModeSettings, IExternalModeSettingsEvents_Event
    {
        /// <summary>
        /// The three dimensions come back through out parameters in the same order that
        /// SetResolution takes them.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetResolution(out int Width, out int Height, out int Depth);
        /// <summary>
        /// Same Width, Height, Depth order as GetResolution.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetResolution([In] int Width, [In] int Height, [In] int Depth);
    }

    /// <summary>
    /// Four ints with 4-byte packing give offsets 0, 4, 8 and 12 and a 16-byte struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=4)]
    public struct FastAcquireImageAreaParameters
    {
        public int x;
        public int y;
        public int Width;
        public int Height;
    }

    /// <summary>
    /// With 8-byte packing, the two ints take offsets 0 and 4, DwellTime 8, the four following ints
    /// 16 to 28, and the three shorts 32, 34 and 36; the 38 bytes round up to 40 for 8-byte
    /// alignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=8)]
    public struct FastAcquireImageParameters
    {
        public int ResolutionX;
        public int ResolutionY;
        /// <summary>
        /// This is the only 8-byte field, and it sets the struct's alignment to 8.
        /// </summary>
        public double DwellTime;
        public int BitDepth;
        public int FrameIntegrationCount;
        public int LineIntegrationCount;
        public int ScanInerlacingCount;
        /// <summary>
        /// The three trailing fields are 16-bit values; widening any of them shifts the offsets and
        /// size the native side expects.
        /// </summary>
        public short ShowImageUpdatesInPipeline;
        public short UnrouteDetectorsAfterAcquisition;
        public short BlankElectronsAfterAcquisition;
    }

    [ComImport, Guid("462A1401-FDEE-417C-BC82-EB0D7A0F8E65"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Rendario.XT.Instrument.gen.ICPBeamEvents\x0\x0")]
    public partial class FEGElectronBeamClass : IFEGElectronBeam, FEGElectronBeam, ICPBeamEvents_Event
    {
        /// <summary>
        /// Same parameterized property getter and DispId as on ElectronBeamClass.
        /// </summary>
        [SpecialName, DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double get_ExpectedBeamDiameter([In] double HV, [In] double Spot, [In] double ApertureDiameter);
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("58EF8E5A-52FE-44F7-9D50-3795AF654D73"), ComSourceInterfaces("Rendario.XT.Instrument.gen.IFibGunControlStateControlEvents\x0\x0")]
    public partial class FibGunControlStateControlClass : IFibGunControlStateControl, FibGunControlStateControl, IFibGunControlStateControlEvents_Event
    {
        /// <summary>
        /// CallType is optional and defaults to the zero value of enCallType when omitted.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enFibGunControlState State, [Optional, In] enCallType CallType);
    }

    [ComImport, Guid("FECF416E-6333-416F-B6E1-36131092FCFF"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents\x0\x0")]
    public partial class FibSourceDisruptionClass : IFibSourceDisruption, FibSourceDisruption, IFibSourceDisruptionEvents_Event
    {
        /// <summary>
        /// The timestamp arrives as a BSTR converted to a managed string, alongside two int outputs
        /// for the selected disruption type.
        /// </summary>
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDisruptionEventData([In] enFibSourceDisruptionType Type, [MarshalAs(UnmanagedType.BStr)] out string TimeStampOfLast_TypeOfEvent, out int TimeSinceLast_TypeOfEvent, out int Count);
        /// <summary>
        /// Returns only the type and elapsed time of the latest event, with no count or timestamp.
        /// </summary>
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetMostRecentDisruptionEventData(out enFibSourceDisruptionType typeOut, out int nTimeSinceMostRecentEvent);
    }

    [ComImport, Guid("0D91CFD5-8000-4136-A5D8-DEC619BA741D"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Rendario.XT.Instrument.gen.IFibSourceHeatEvents\x0\x0")]
    public partial class FibSourceHeatClass : IFibSourceHeat, FibSourceHeat, IFibSourceHeatEvents_Event
    {
        /// <summary>
        /// Unlike most setters here, eCallType is required; whether heating was triggered comes
        /// back through bHeat.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HeatSourceIfNeeded(out bool bHeat, [In] enCallType eCallType);
        /// <summary>
        /// The remaining time is returned as a double in seconds through the out parameter.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TimeRemainingBeforeHeat(out double TimeRemainingSeconds);
    }
}
