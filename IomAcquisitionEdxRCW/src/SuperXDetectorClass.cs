/*
 * Declares managed wrappers for COM classes for a detector, a gun lens intensity limiter, a
 * shutter and a temperature control, along with enums for their states and protector actions. Each
 * class is ComImport with ClassInterfaceType.None, so constructing one creates the COM object
 * registered under its Guid. Its extern methods have no managed body and are dispatched to that
 * object. ComSourceInterfaces names the event interface whose events each class raises through its
 * _Event interface. Three enums are repeated under other names with the same members and values,
 * so an integer means the same member in either form.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionEdxRCW {

[
    ComImport,
    Guid("7B4D2A11-C97C-40A2-B513-0A12A0E0B288"),
    ComSourceInterfaces("IomAcquisitionEdxRCW.ISuperXDetectorEvents\0\0"),
    ClassInterface(ClassInterfaceType.None)
]
public partial class SuperXDetectorClass : ISuperXDetector, SuperXDetector, ISuperXDetectorEvents_Event
{
    /// <summary>
    /// InternalCall with MethodCodeType.Runtime makes the runtime supply the body and forward the
    /// call to the COM object, as it does for every extern method in these classes. A failing
    /// HRESULT from the native side comes back as a managed exception rather than a return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern bool IsRetractable();

    /// <summary>
    /// ComAliasName records the type library name of the returned enum. The managed type itself
    /// comes from the core wrapper namespace rather than this one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
    public virtual extern IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Insert();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void BeginInsert();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void WaitForInsert();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Retract();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void BeginRetract();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void WaitForRetract();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void WaitForSettling();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern bool IsAvailable();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern bool IsEnabled();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Enable();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Disable();

    /// <summary>
    /// MarshalAs Interface makes the returned native interface pointer arrive as a managed wrapper
    /// implementing EdxTask. The caller uses it like any other COM-backed object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern EdxTask CreateTask();
    /// <summary>
    /// The context is returned the same way as CreateTask, as a wrapped COM interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISuperXDetectorContext CreateContext();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern bool IsConnected();
}
}

namespace IomAcquisitionEdxRCW {

[
    ComImport,
    Guid("D3C2E482-4DA3-4C47-8935-6A7B76B7293F"),
    ComSourceInterfaces("IomAcquisitionEdxRCW.ISuperXGunLensIntensityLimiterEvents\0\0"),
    ClassInterface(ClassInterfaceType.None)
]
public partial class SuperXGunLensIntensityLimiterClass : ISuperXGunLensIntensityLimiter, SuperXGunLensIntensityLimiter, ISuperXGunLensIntensityLimiterEvents_Event
{
    /// <summary>
    /// Like the detector's Enable and Disable, these calls return nothing, so any state change has
    /// to be observed another way.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Enable();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Disable();
}
}

namespace IomAcquisitionEdxRCW {

/// <summary>
/// No member has an explicit value, so they are numbered 0 through 11 in declaration order. For
/// example, HighCountRate_LimitGunLens is 11. Reordering or inserting a member changes the integers
/// passed to and from native code.
/// </summary>
public enum SuperXProtectorAction
{
    SuperXProtectorAction_OpticalSettings_CloseShutters,
    SuperXProtectorAction_VacuumNotReady_SuperXDisabled,
    SuperXProtectorAction_EdxDisconnected_ClipSpotSize,
    SuperXProtectorAction_EdxDisconnected_CloseColumnValves,
    SuperXProtectorAction_HighCountRate_ClipSpotSize,
    SuperXProtectorAction_HighCountRate_CloseColumnValves,
    SuperXProtectorAction_HighCountRate_CloseShutters,
    SuperXProtectorAction_HighCountRate_AcquisitionStopped,
    SuperXProtectorAction_VacuumInterlock_SuperXDisabled,
    SuperXProtectorAction_OpticalSettings_Retract,
    SuperXProtectorAction_HighCountRate_Retract,
    SuperXProtectorAction_HighCountRate_LimitGunLens
}
}

namespace IomAcquisitionEdxRCW {

[
    ComImport,
    Guid("D48DE43B-E946-4F12-A0CD-97E28B72ECC9"),
    ComSourceInterfaces("IomAcquisitionEdxRCW.ISuperXShutterEvents\0\0"),
    ClassInterface(ClassInterfaceType.None)
]
public partial class SuperXShutterClass : ISuperXShutter, SuperXShutter, ISuperXShutterEvents_Event
{
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Open();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Close();
}
}

namespace IomAcquisitionEdxRCW {

/// <summary>
/// The first six members take the implicit values 0 through 5, and the last six are fixed at 6
/// through 11. The two naming styles therefore never share a number: Closed is 1 while
/// SuperxShutterClosed is 7. Code comparing states must check both forms.
/// </summary>
public enum SuperXShutterState
{
    SuperXShutterState_Unknown,
    SuperXShutterState_Closed,
    SuperXShutterState_Opened,
    SuperXShutterState_Closing,
    SuperXShutterState_Opening,
    SuperXShutterState_Error,
    /// <summary>
    /// Starting at 6 continues right after SuperXShutterState_Error, which is 5, so every member
    /// keeps a distinct value.
    /// </summary>
    SuperxShutterBusy = 6,
    SuperxShutterClosed = 7,
    SuperxShutterClosing = 8,
    SuperxShutterOpen = 9,
    SuperxShutterOpening = 10,
    SuperxShutterUnknown = 11
}
}

namespace IomAcquisitionEdxRCW {

[
    ComImport,
    Guid("74EC2B7A-C081-4B01-9EAB-3F1EEABFE152"),
    ComSourceInterfaces("IomAcquisitionEdxRCW.ISuperXTemperatureControlEvents\0\0"),
    ClassInterface(ClassInterfaceType.None)
]
public partial class SuperXTemperatureControlClass : ISuperXTemperatureControl, SuperXTemperatureControl, ISuperXTemperatureControlEvents_Event
{
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void GotoOperationalTemperature();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void StartDefrosting();
}
}

namespace IomAcquisitionEdxRCW {

/// <summary>
/// Members run from 0 to 5 in declaration order. Because OperationalTemperature is 0, an unassigned
/// field of this type reads as OperationalTemperature.
/// </summary>
public enum SuperXTemperatureControlState
{
    SuperXTemperatureControlState_OperationalTemperature,
    SuperXTemperatureControlState_RoomTemperature,
    SuperXTemperatureControlState_ToOperationalTemperature,
    SuperXTemperatureControlState_ToRoomTemperature,
    SuperXTemperatureControlState_Defrosting,
    SuperXTemperatureControlState_Error
}
}

namespace IomAcquisitionEdxRCW {

/// <summary>
/// Holds the same six names and values 0 through 5 as the start of SuperXShutterState but not the
/// entries for 6 through 11. Casting a value such as 7 into this type gives an unnamed member.
/// </summary>
public enum __MIDL___MIDL_itf_IomAcquisitionEdx_0001_0073_0001
{
    SuperXShutterState_Unknown,
    SuperXShutterState_Closed,
    SuperXShutterState_Opened,
    SuperXShutterState_Closing,
    SuperXShutterState_Opening,
    SuperXShutterState_Error
}
}

namespace IomAcquisitionEdxRCW {

/// <summary>
/// Matches SuperXTemperatureControlState member for member, with values 0 through 5, so a cast
/// between the two keeps the meaning.
/// </summary>
public enum __MIDL___MIDL_itf_IomAcquisitionEdx_0001_0073_0002
{
    SuperXTemperatureControlState_OperationalTemperature,
    SuperXTemperatureControlState_RoomTemperature,
    SuperXTemperatureControlState_ToOperationalTemperature,
    SuperXTemperatureControlState_ToRoomTemperature,
    SuperXTemperatureControlState_Defrosting,
    SuperXTemperatureControlState_Error
}
}

namespace IomAcquisitionEdxRCW {

/// <summary>
/// Repeats SuperXProtectorAction with the same twelve members in the same order, so values 0
/// through 11 line up across both types.
/// </summary>
public enum __MIDL___MIDL_itf_IomAcquisitionEdx_0001_0079_0001
{
    SuperXProtectorAction_OpticalSettings_CloseShutters,
    SuperXProtectorAction_VacuumNotReady_SuperXDisabled,
    SuperXProtectorAction_EdxDisconnected_ClipSpotSize,
    SuperXProtectorAction_EdxDisconnected_CloseColumnValves,
    SuperXProtectorAction_HighCountRate_ClipSpotSize,
    SuperXProtectorAction_HighCountRate_CloseColumnValves,
    SuperXProtectorAction_HighCountRate_CloseShutters,
    SuperXProtectorAction_HighCountRate_AcquisitionStopped,
    SuperXProtectorAction_VacuumInterlock_SuperXDisabled,
    SuperXProtectorAction_OpticalSettings_Retract,
    SuperXProtectorAction_HighCountRate_Retract,
    SuperXProtectorAction_HighCountRate_LimitGunLens
}
}
