/*
 * Declares managed views of COM interfaces for an autoloader, its vacuum and a sample manager,
 * plus callback interfaces and matching delegate types for their notifications. Each ComImport
 * interface is bound to a COM object through QueryInterface on its Guid. Every call goes through
 * the object's vtable in the order members are declared here, starting after the three IUnknown
 * slots, because all of them are IUnknown-based rather than dispatch-based. A failing HRESULT from
 * any method surfaces as an exception, since no member uses PreserveSig. Several interfaces come
 * in Guid-distinct pairs with different slot layouts (IAutoloader and IAutoloader_1, IAutoloader2
 * and IAutoloader2_1, IAutoloaderVacuum and IAutoloaderVacuum2), so a caller must query for the
 * exact one the object supports.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DaldeFen;

/// <summary>
/// Member order is the binary contract here. A getter takes one vtable slot and a read-write
/// property takes two, getter first, so inserting, removing or reordering any member shifts every
/// later call onto the wrong native function. DispId values stay in the metadata but are not used
/// to make calls on an IUnknown-based interface.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("398730FA-F56A-4C42-A1DC-B3E557ABCDAC")]
public interface IAutoloader
{
    /// <summary>
    /// Its getter is slot 3, the first one after QueryInterface, AddRef and Release.
    /// </summary>
    [DispId(1)]
    int NumberOfCassetteSlots
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    /// <summary>
    /// Marshaled as an interface pointer, so the caller gets a runtime-callable wrapper around the
    /// native object.
    /// </summary>
    [DispId(2)]
    RenleFen.IDewarCollection DewarCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// This is slot 5 here, after the three IUnknown slots and the two getters above, but slot 3 in
    /// IAutoloader_1. The slot argument passes through as a plain 32-bit int and is not
    /// range-checked on this side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("DaldeFen.enCassetteSlotState")]
    enCassetteSlotState GetSlotState([In] int slot);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void LoadCartridge([In] int fromSlot);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void UnloadCartridge();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void PerformCassetteInventory();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void BufferCycle();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void ForceRefill();

    /// <summary>
    /// With no MarshalAs attribute, a bool on a COM interface marshals as VARIANT_BOOL, not as a
    /// 4-byte Win32 BOOL.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool DewarsAreBusyFilling();

    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetDewarsRemainingTime();

    /// <summary>
    /// The answer comes in two parts: a bool return and an enAutoloaderFeatureStatus written
    /// through the out parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool GetDockCassetteState(
        [ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool GetUndockCassetteState(
        [ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);

    [DispId(23)]
    bool IsCasseteInDocker
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    void DockCassette();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void UndockCassette();

    /// <summary>
    /// The result is wrapped for managed use as an interface pointer. It is the same type that
    /// OnPressureChanged receives in both events interfaces.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RenleFen.PressureMeasurementResult MeasurePressure();

    [DispId(27)]
    [ComAliasName("DaldeFen.enAutoloaderState")]
    enAutoloaderState AutoloaderState
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("DaldeFen.enAutoloaderState")]
        get;
    }

    /// <summary>
    /// The enStatusDetails value selects which text comes back. The BSTR is converted to a managed
    /// string and then freed by the marshaler.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetProgressString([In] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Initialize();

    /// <summary>
    /// As a read-write property it fills two consecutive slots, getter then setter. [param: In]
    /// marshals the new value in one direction only.
    /// </summary>
    [DispId(30)]
    bool LeaveCartridgeOnStage
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(31)]
    bool VacuumTurboAutoOff
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// This getter is slot 26, the last one, so any new member must go after it to keep every
    /// earlier slot in place.
    /// </summary>
    [DispId(32)]
    coTemperatureControl2 TemperatureControl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
}

/// <summary>
/// FNonExtensible marks that the object adds no members at run time beyond the declared state
/// getter and Run.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("C1E4F992-9481-40CD-8956-B1619416D41A")]
public interface IAutoloaderBufferCycle
{
    [DispId(1610678272)]
    [ComAliasName("DaldeFen.enAutoloaderBufferCycleState")]
    enAutoloaderBufferCycleState State
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("DaldeFen.enAutoloaderBufferCycleState")]
        get;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Run();
}

/// <summary>
/// This interface is a subset of IAutoloader. It lacks NumberOfCassetteSlots, DewarCollection,
/// IsCasseteInDocker, AutoloaderState, LeaveCartridgeOnStage and VacuumTurboAutoOff, so the two
/// layouts differ, and a cast between them triggers a QueryInterface for the other Guid rather than
/// reusing slots.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("21909AF1-5695-4B07-8387-433DF0C9E377")]
public interface IAutoloader_1
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("DaldeFen.enCassetteSlotState")]
    enCassetteSlotState GetSlotState([In] int slot);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void LoadCartridge([In] int fromSlot);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void UnloadCartridge();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void PerformCassetteInventory();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void BufferCycle();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void ForceRefill();

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool DewarsAreBusyFilling();

    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetDewarsRemainingTime();

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool GetDockCassetteState(
        [ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool GetUndockCassetteState(
        [ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void DockCassette();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void UndockCassette();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RenleFen.PressureMeasurementResult MeasurePressure();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetProgressString([In] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Initialize();

    /// <summary>
    /// This getter is slot 18 here but slot 26 in IAutoloader. The difference of eight slots comes
    /// from the two getters before GetSlotState, IsCasseteInDocker, AutoloaderState, and the two
    /// read-write properties.
    /// </summary>
    [DispId(1610678295)]
    coTemperatureControl2 TemperatureControl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
}

/// <summary>
/// The object is reached through three sub-object getters at slots 3, 4 and 5, each returning its
/// own interface pointer.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("73334AE3-4188-46A0-B775-719CF86C28AF")]
public interface IAutoloader2
{
    [DispId(1610678272)]
    coTemperatureControl3 TemperatureControl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    [DispId(1610678273)]
    coAutoloaderVacuum AutoloaderVacuum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    [DispId(1610678274)]
    coSampleManager SampleManager
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
}

/// <summary>
/// The slot positions match IAutoloader2, and only the SampleManager return type differs. A caller
/// must still query this Guid to get the coSampleManager2 variant.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("56E26018-0937-43D4-8512-DBCF15BE915C")]
public interface IAutoloader2_1
{
    [DispId(1610678272)]
    coTemperatureControl3 TemperatureControl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    [DispId(1610678273)]
    coAutoloaderVacuum AutoloaderVacuum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    [DispId(1610678274)]
    coSampleManager2 SampleManager
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
}

/// <summary>
/// Callback contract for autoloader notifications. The nine delegates after it repeat its nine
/// signatures one for one, so a managed handler receives the same arguments.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("C7C36425-1D93-4B35-B263-030E9D929882")]
public interface IAutoloaderEvents
{
    /// <summary>
    /// A feature status and a separate availability flag arrive together, the same pair of values
    /// that GetDockCassetteState returns through its out parameter and bool result.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnDockCassetteStateChanged([In] [ComAliasName("DaldeFen.enAutoloaderFeatureStatus")]
        enAutoloaderFeatureStatus State,
        [In] bool isAvailable);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnUndockCassetteStateChanged([In] [ComAliasName("DaldeFen.enAutoloaderFeatureStatus")]
        enAutoloaderFeatureStatus State,
        [In] bool isAvailable);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnCassetteInDockerChanged([In] bool isPresent);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnProgressDetailsChanged([In] [ComAliasName("DaldeFen.enStatusDetails")]
        enStatusDetails messageId);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnProgressChanged([In] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails messageId);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnAutoloaderStateChanged([In] [ComAliasName("DaldeFen.enAutoloaderState")]
        enAutoloaderState State);

    /// <summary>
    /// The argument is marshaled as an interface pointer, so the handler gets a wrapper around the
    /// native pressure result, not a plain value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnPressureChanged([In] [MarshalAs(UnmanagedType.Interface)] RenleFen.PressureMeasurementResult val);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void LeaveCartridgeOnStageChanged([In] bool isAvailable);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void VacuumTurboChanged([In] bool isTurboAutoOff);
}

/// <summary>
/// ComVisible(false) keeps these delegate types out of what COM sees. Each one copies the parameter
/// list of the same-named IAutoloaderEvents method, including the In, ComAliasName and MarshalAs
/// attributes, which keeps argument marshaling identical.
/// </summary>
[ComVisible(false)]
public delegate void IAutoloaderEvents_LeaveCartridgeOnStageChangedEventHandler([In] bool isAvailable);

[ComVisible(false)]
public delegate void IAutoloaderEvents_OnAutoloaderStateChangedEventHandler([In] [ComAliasName("DaldeFen.enAutoloaderState")]
    enAutoloaderState State);

[ComVisible(false)]
public delegate void IAutoloaderEvents_OnCassetteInDockerChangedEventHandler([In] bool isPresent);

[ComVisible(false)]
public delegate void IAutoloaderEvents_OnDockCassetteStateChangedEventHandler([In] [ComAliasName("DaldeFen.enAutoloaderFeatureStatus")]
    enAutoloaderFeatureStatus State,
    [In] bool isAvailable);

[ComVisible(false)]
public delegate void IAutoloaderEvents_OnPressureChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)]
    RenleFen.PressureMeasurementResult val);

[ComVisible(false)]
public delegate void IAutoloaderEvents_OnProgressChangedEventHandler([In] [ComAliasName("DaldeFen.enStatusDetails")]
    enStatusDetails messageId);

[ComVisible(false)]
public delegate void IAutoloaderEvents_OnProgressDetailsChangedEventHandler([In] [ComAliasName("DaldeFen.enStatusDetails")]
    enStatusDetails messageId);

[ComVisible(false)]
public delegate void IAutoloaderEvents_OnUndockCassetteStateChangedEventHandler([In] [ComAliasName("DaldeFen.enAutoloaderFeatureStatus")]
    enAutoloaderFeatureStatus State,
    [In] bool isAvailable);

[ComVisible(false)]
public delegate void IAutoloaderEvents_VacuumTurboChangedEventHandler([In] bool isTurboAutoOff);

/// <summary>
/// The only member is one read-only double getter at slot 3.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("F1E90F85-6716-4CFB-B4DE-458A49AAC157")]
public interface IAutoloaderMeasurements
{
    [DispId(1)]
    double VibrationLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }
}

/// <summary>
/// The slot order is the BufferCycle getter at 3, StartEvacuate at 4, WaitForEvacuate at 5, then
/// the VacuumTurboAutoOff getter at 6 and its setter at 7.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("DAEFDE3B-4337-41D7-8A39-EF67CDE2B585")]
public interface IAutoloaderVacuum
{
        /// <summary>
        /// Declared first, so it owns slot 3. Moving it below the evacuation methods would shift
        /// both of them.
        /// </summary>
        RenleFen.IBufferCycle BufferCycle { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartEvacuate();

    /// <summary>
    /// This call pairs with StartEvacuate above and takes its timeout in seconds as a plain int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForEvacuate([In] int secondsTimeout);

        /// <summary>
        /// This read-write property occupies two slots, getter then setter, at the end of the
        /// vtable.
        /// </summary>
        bool VacuumTurboAutoOff { get; set; }
    }

/// <summary>
/// A separate layout under its own Guid: StartEvacuate and WaitForEvacuate sit at slots 3 and 4 and
/// Off at 5, so it cannot stand in for IAutoloaderVacuum.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("2A86441F-18EB-45EC-AD82-512EAEB58AAA")]
public interface IAutoloaderVacuum2
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartEvacuate();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForEvacuate([In] int secondsTimeout);

    /// <summary>
    /// Off has no counterpart in IAutoloaderVacuum and takes the last slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Off();
}

/// <summary>
/// Vacuum-side callback contract. Its first two methods share signatures with IAutoloaderEvents,
/// and the three delegates after it mirror its three methods.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("37B3A5E8-D9CB-4A89-A7E1-65B4F9EB28F2")]
public interface IAutoloaderVacuumEvents
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void VacuumTurboChanged([In] bool isTurboAutoOff);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnPressureChanged([In] [MarshalAs(UnmanagedType.Interface)] RenleFen.PressureMeasurementResult val);

    /// <summary>
    /// UnmanagedType.Error marshals the result as an HRESULT, so a failure code arrives as a raw
    /// int argument rather than being thrown. The action value says which vacuum operation it
    /// reports on.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void onAsyActionFinished(
        [In] [ComAliasName("DaldeFen.enAutoloaderVacuumActions")]
        enAutoloaderVacuumActions action,
        [In] [MarshalAs(UnmanagedType.Error)] int result);
}

[ComVisible(false)]
public delegate void IAutoloaderVacuumEvents_OnPressureChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)]
    RenleFen.PressureMeasurementResult val);

[ComVisible(false)]
public delegate void IAutoloaderVacuumEvents_VacuumTurboChangedEventHandler([In] bool isTurboAutoOff);

/// <summary>
/// Keeps the HRESULT marshaling of onAsyActionFinished, so a handler sees the same raw result code.
/// </summary>
[ComVisible(false)]
public delegate void IAutoloaderVacuumEvents_onAsyActionFinishedEventHandler(
    [In] [ComAliasName("DaldeFen.enAutoloaderVacuumActions")]
    enAutoloaderVacuumActions action,
    [In] [MarshalAs(UnmanagedType.Error)] int result);

/// <summary>
/// Operations are split into Start and WaitFor pairs for initialize, load, unload, inventory, dock
/// and undock, followed by state queries. Each WaitFor takes a timeout in seconds, and slots are
/// named by enAutoloaderSlotInfo rather than by the int that IAutoloader uses.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("81C06065-473C-4680-ADC9-0916E5A7F282")]
public interface ISampleManager
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartInitialize();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForInitialize([In] int secondsTimeout);

    /// <summary>
    /// The slot is passed by value as an enAutoloaderSlotInfo. The matching WaitForLoadCartridge
    /// follows with its own timeout.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartLoadCartridge([In] [ComAliasName("DaldeFen.enAutoloaderSlotInfo")]
        enAutoloaderSlotInfo slot);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForLoadCartridge([In] int secondsTimeout);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartUnloadCartridge();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForUnloadCartridge([In] int secondsTimeout);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartCassetteInventory();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForCassetteInventory([In] int secondsTimeout);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartDockCassette();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForDockCassette([In] int secondsTimeout);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartUndockCassette();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForUndockCassette([In] int secondsTimeout);

    /// <summary>
    /// Uses the same enum slot type as StartLoadCartridge, so this query and a later load name
    /// slots the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("DaldeFen.enCassetteSlotState")]
    enCassetteSlotState GetSlotState([In] [ComAliasName("DaldeFen.enAutoloaderSlotInfo")]
        enAutoloaderSlotInfo slot);

    /// <summary>
    /// Same two-part answer as in IAutoloader: a bool return plus a status written through the out
    /// parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool GetDockCassetteState(
        [ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool GetUndockCassetteState(
        [ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);

    /// <summary>
    /// This method is the last slot of the interface. Its BSTR result is converted and freed by the
    /// marshaler, as in the autoloader interfaces.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetProgressString([In] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
}
