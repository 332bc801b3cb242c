/*
 * Declares how .NET code sees a set of COM components for an autoloader and its temperature
 * control, so that managed callers can use them through runtime callable wrappers. Every interface
 * is imported with [ComImport] and a fixed GUID. Every member is an extern InternalCall stub that
 * the runtime forwards to the COM object's vtable, so no member here has a managed body. The event
 * interfaces are the sink side that the COM object calls back, and the delegates copy their
 * signatures for .NET handlers. coAutoloader3_1Class stands for the COM class and answers to
 * several versions of the autoloader interface at once, while the enums give the integer codes
 * that cross these calls.
 */
namespace DaldeFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// This is an IUnknown-only interface, so the runtime calls each member by its vtable position
    /// in declaration order, after the three IUnknown slots. Reordering, inserting or removing a
    /// member sends calls to the wrong native method without any error. The GUID is the IID the
    /// runtime asks for through QueryInterface when a wrapper is cast to this type.
    /// </summary>
    [Guid("3934A23C-085E-4300-A687-6F1F2884605B")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITemperatureControl3
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartForcedRefill();
        
        /// <summary>
        /// [In] makes the timeout a by-value input only, so nothing is copied back. A failing
        /// HRESULT from the native side is thrown here as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForForcedRefill([In()] int secondsTimeout);
        
        /// <summary>
        /// The interface is not PreserveSig, so the native method returns an HRESULT. A failure
        /// code becomes an exception, and the bool comes from the trailing out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DewarsAreBusyFilling();
        
        /// <summary>
        /// The int is the retval of the native call and passes through unconverted and unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetTimeUntilAutofill();
        
        /// <summary>
        /// The six calls from here to Recover also make up ITemperatureControl2. There they start
        /// at the first slot, and here they start at the fifth, so a pointer to one interface
        /// cannot be used as the other even though the names match.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToRoomTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToNitrogenTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToConditioningColumn();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToConditioningAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToConditioningColumnAndAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Recover();
    
        /// <summary>
        /// Properties come after the methods, so their getters take the slots that follow Recover.
        /// The state arrives as an integer cast to enTemperatureStateID, which can hold values the
        /// enum does not name.
        /// </summary>
        enTemperatureStateID CurrentState { get; }
        /// <summary>
        /// MarshalAs Interface on the getter's return makes the runtime wrap the returned interface
        /// pointer in an object typed as RenleFen.IDewarCollection.
        /// </summary>
        RenleFen.IDewarCollection DewarCollection { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }
    
    /// <summary>
    /// This sink interface is called by the COM side when a temperature state changes or an
    /// asynchronous action ends. Its first two methods match ITemperatureControl2Events slot for
    /// slot, and onAsyActionFinished is appended as a third.
    /// </summary>
    [Guid("27B2B1C4-DAD8-46A1-807B-B8D8E96BDBBB")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITemperatureControl3Events
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CurrentStateChanged([In()] [ComAliasName("DaldeFen.enTemperatureStateID")] enTemperatureStateID newState);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RequestedStateChanged([In()] [ComAliasName("DaldeFen.enTemperatureStateID")] enTemperatureStateID newState);
        
        /// <summary>
        /// result is marshalled as an HRESULT and arrives as a plain int. Zero or a positive value
        /// means success, and a negative value (high bit set) means failure.
        /// enTemperatureControlActions names only ForcedRefill, which is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void onAsyActionFinished([In()] [ComAliasName("DaldeFen.enTemperatureControlActions")] enTemperatureControlActions action, [In()] [MarshalAs(UnmanagedType.Error)] int result);
    }
    
    /// <summary>
    /// Each delegate has the same parameters as its event method, so changing one requires changing
    /// the other. ComVisible(false) keeps these types out of any exported COM type information.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITemperatureControl3Events_CurrentStateChangedEventHandler([In()] [ComAliasName("DaldeFen.enTemperatureStateID")] enTemperatureStateID newState);
    
    [ComVisible(false)]
    public delegate void ITemperatureControl3Events_RequestedStateChangedEventHandler([In()] [ComAliasName("DaldeFen.enTemperatureStateID")] enTemperatureStateID newState);
    
    /// <summary>
    /// The int is the raw HRESULT, so test for failure with result &lt; 0, because success codes
    /// other than zero also exist.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITemperatureControl3Events_onAsyActionFinishedEventHandler([In()] [ComAliasName("DaldeFen.enTemperatureControlActions")] enTemperatureControlActions action, [In()] [MarshalAs(UnmanagedType.Error)] int result);
    
    [Guid("763946EC-2EB1-4D04-B888-F5D25A732977")]
    [ComSourceInterfaces("DaldeFen.IAutoloaderEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public partial class coAutoloader3_1Class : IAutoloader3_1, coAutoloader3_1, IAutoloaderEvents_Event, IAutoloader3, IAutoloader2_1, IAutoloader2, IAutoloader_1, IAutoloader
    {
        /// <summary>
        /// The class is a ComImport type for the CLSID in its Guid attribute, so creating it with
        /// new asks COM for that class. ClassInterfaceType.None means no class interface exists,
        /// and all calls go through the listed interfaces. Explicit implementations let each
        /// interface version give TemperatureControl its own return type: IAutoloader2_1 and
        /// IAutoloader2 return coTemperatureControl3. Which type a caller gets depends only on the
        /// static type of the reference it calls through.
        /// </summary>
        extern coTemperatureControl3 IAutoloader2_1.TemperatureControl {
            // Each getter is its own vtable slot on the interface named before the property.
            // MarshalAs Interface wraps the returned pointer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern coAutoloaderVacuum IAutoloader2_1.AutoloaderVacuum {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// SampleManager also differs by version: it is coSampleManager2 through IAutoloader2_1 and
        /// coSampleManager through IAutoloader2.
        /// </summary>
        extern coSampleManager2 IAutoloader2_1.SampleManager {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern coTemperatureControl3 IAutoloader2.TemperatureControl {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern coAutoloaderVacuum IAutoloader2.AutoloaderVacuum {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern coSampleManager IAutoloader2.SampleManager {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// These public virtual externs serve calls made on the class itself and through any listed
        /// interface whose member is not implemented explicitly. A call through an IAutoloader
        /// reference uses the explicit IAutoloader members below instead, even though the names and
        /// signatures match. The slot integer goes through unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("DaldeFen.enCassetteSlotState")]
        public virtual extern enCassetteSlotState GetSlotState([In()] int slot);
        
        /// <summary>
        /// fromSlot is not range-checked here. enAutoloaderSlot counts from 1, so a value taken
        /// from that enum is one higher than its suffix: (int)enAutoloaderSlot0 is 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadCartridge([In()] int fromSlot);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnloadCartridge();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PerformCassetteInventory();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BufferCycle();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ForceRefill();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DewarsAreBusyFilling();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetDewarsRemainingTime();
        
        /// <summary>
        /// Two results come back: the bool retval and the status written to pState. If the native
        /// call fails, an exception is thrown and neither result reaches the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DockCassette();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UndockCassette();
        
        /// <summary>
        /// The global:: prefix makes PressureMeasurementResult resolve from the root namespace, not
        /// inside DaldeFen. The returned interface pointer is wrapped as that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern global::RenleFen.PressureMeasurementResult MeasurePressure();
        
        /// <summary>
        /// The native side returns a BSTR, which the marshaller copies into a managed string and
        /// then frees, so the caller owns nothing native. detailesId is sent as its integer
        /// enStatusDetails value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetProgressString([In()] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize();
        
        /// <summary>
        /// IAutoloader_1's TemperatureControl returns coTemperatureControl2, not the
        /// coTemperatureControl3 given by the IAutoloader2 versions above.
        /// </summary>
        extern coTemperatureControl2 IAutoloader_1.TemperatureControl {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Because this member is implemented explicitly, it is reachable only through an
        /// IAutoloader reference, so code holding the class must cast first.
        /// </summary>
        extern int IAutoloader.NumberOfCassetteSlots {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern global::RenleFen.IDewarCollection IAutoloader.DewarCollection {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// From here on, IAutoloader is implemented explicitly member by member. Each call is
        /// dispatched through IAutoloader's own vtable layout, separate from the public members
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("DaldeFen.enCassetteSlotState")]
        extern enCassetteSlotState IAutoloader.GetSlotState([In()] int slot);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAutoloader.LoadCartridge([In()] int fromSlot);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAutoloader.UnloadCartridge();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAutoloader.PerformCassetteInventory();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAutoloader.BufferCycle();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAutoloader.ForceRefill();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IAutoloader.DewarsAreBusyFilling();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IAutoloader.GetDewarsRemainingTime();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IAutoloader.GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IAutoloader.GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        
        /// <summary>
        /// IsCasseteInDocker, AutoloaderState, LeaveCartridgeOnStage and VacuumTurboAutoOff are
        /// implemented explicitly, so on this class they are reachable only through an IAutoloader
        /// reference.
        /// </summary>
        extern bool IAutoloader.IsCasseteInDocker {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAutoloader.DockCassette();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAutoloader.UndockCassette();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern global::RenleFen.PressureMeasurementResult IAutoloader.MeasurePressure();
        
        /// <summary>
        /// The value mixes autoloader states (0–15) with sample-exchange codes (16–31). A switch on
        /// it needs cases for both ranges and a default for values the enum does not name.
        /// </summary>
        [ComAliasName("DaldeFen.enAutoloaderState")]
        extern enAutoloaderState IAutoloader.AutoloaderState {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("DaldeFen.enAutoloaderState")]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IAutoloader.GetProgressString([In()] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAutoloader.Initialize();
        
        /// <summary>
        /// Getter and setter are separate vtable slots, getter first. The setter's [In] parameter
        /// only sends the bool to the native object.
        /// </summary>
        extern bool IAutoloader.LeaveCartridgeOnStage {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool IAutoloader.VacuumTurboAutoOff {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This matches IAutoloader_1 by returning coTemperatureControl2.
        /// </summary>
        extern coTemperatureControl2 IAutoloader.TemperatureControl {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// This earlier temperature-control interface has only the six state-change calls, starting at
    /// the first slot after IUnknown, with no refill methods and no properties.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("45C77E15-4BDD-4EC6-B852-9D7AE1153C94")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface ITemperatureControl2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToRoomTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToNitrogenTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToConditioningColumn();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToConditioningAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToConditioningColumnAndAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Recover();
    }
    
    /// <summary>
    /// This delegate has the same signature as the ITemperatureControl3Events delegate for
    /// RequestedStateChanged, but it is a distinct type. One cannot be assigned to the other
    /// without wrapping.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITemperatureControl2Events_RequestedStateChangedEventHandler([In()] [ComAliasName("DaldeFen.enTemperatureStateID")] enTemperatureStateID newState);
    
    /// <summary>
    /// This older sink has only the two state callbacks. ITemperatureControl3Events begins with the
    /// same two methods in the same order.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("CE65A7C1-25A7-44C4-B6CE-47A6FE56C2CF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface ITemperatureControl2Events
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CurrentStateChanged([In()] [ComAliasName("DaldeFen.enTemperatureStateID")] enTemperatureStateID newState);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RequestedStateChanged([In()] [ComAliasName("DaldeFen.enTemperatureStateID")] enTemperatureStateID newState);
    }
    
    [ComVisible(false)]
    public delegate void ITemperatureControl2Events_CurrentStateChangedEventHandler([In()] [ComAliasName("DaldeFen.enTemperatureStateID")] enTemperatureStateID newState);
    
    /// <summary>
    /// The layout matches the first ten methods of ITemperatureControl3, except that the second
    /// slot is named WaitForRefillingCompleted, and it declares no CurrentState or DewarCollection
    /// properties. Its own GUID means the runtime requests it through a separate QueryInterface.
    /// </summary>
    [Guid("F5644A63-7AF9-4920-B123-B6B6439A4C00")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITemperatureControl4
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartForcedRefill();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForRefillingCompleted([In()] int secondsTimeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DewarsAreBusyFilling();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetTimeUntilAutofill();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToRoomTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToNitrogenTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToConditioningColumn();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToConditioningAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToConditioningColumnAndAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Recover();
    }
    
    /// <summary>
    /// The enums cross COM as integers, so every explicit number must match what the native side
    /// uses. Renumbering a member changes the meaning of every value already in flight. NotAllowed
    /// is 0, so default(enAutoloaderBufferCycleState) reads as NotAllowed.
    /// </summary>
    public enum enAutoloaderBufferCycleState
    {
        enAutoloaderBufferCycleState_NotAllowed = 0,
        
        enAutoloaderBufferCycleState_Idle = 1,
        
        enAutoloaderBufferCycleState_Running = 2,
    }
    
    /// <summary>
    /// Busy (2) and InProgress (3) are distinct codes. GetDockCassetteState and
    /// GetUndockCassetteState write one of these four values to their out parameter.
    /// </summary>
    public enum enAutoloaderFeatureStatus
    {
        enAutoloaderFeatureStatus_NotCompleted = 0,
        
        enAutoloaderFeatureStatus_Completed = 1,
        
        enAutoloaderFeatureStatus_Busy = 2,
        enAutoloaderFeatureStatus_InProgress = 3
    }
    
    /// <summary>
    /// Each member is one higher than its suffix: enAutoloaderSlot0 is 1 and enAutoloaderSlot11 is
    /// 12, so (int)enAutoloaderSlot3 gives 4. Unknown (100) and Empty (101) sit above the slot
    /// range, so a test such as value &lt;= 12 separates real slots from them.
    /// </summary>
    public enum enAutoloaderSlot
    {
        enAutoloaderSlot0 = 1,
        
        enAutoloaderSlot1 = 2,
        
        enAutoloaderSlot2 = 3,
        
        enAutoloaderSlot3 = 4,
        
        enAutoloaderSlot4 = 5,
        
        enAutoloaderSlot5 = 6,
        
        enAutoloaderSlot6 = 7,
        
        enAutoloaderSlot7 = 8,
        
        enAutoloaderSlot8 = 9,
        
        enAutoloaderSlot9 = 10,
        
        enAutoloaderSlot10 = 11,
        
        enAutoloaderSlot11 = 12,
        
        enAutoloaderSlotUnknown = 100,
        
        enAutoloaderSlotEmpty = 101,
    }
    
    public enum enAutoloaderState
    {
        enAutoloaderState_Unknown = 0,
        
        enAutoloaderState_Uninitialized = 1,
        
        enAutoloaderState_Online = 2,
        
        enAutoloaderState_Online_CassetteNotPresent = 3,
        
        enAutoloaderState_Online_CassettePresent_Restricted_Use = 4,
        
        enAutoloaderState_Online_CassettePresent = 5,
        
        enAutoloaderState_Service = 6,
        
        enAutoloaderState_Error = 7,
        
        enAutoloaderState_Initializing = 8,
        
        enAutoloaderState_DockingCassette = 9,
        
        enAutoloaderState_UndockingCassette = 10,
        
        enAutoloaderState_LoadingCartridge = 11,
        
        enAutoloaderState_UnloadingCartridge = 12,
        
        enAutoloaderState_InventorizingCassette = 13,
        
        enAutoloaderState_PerformingBufferCycle = 14,
        
        enAutoloaderState_TurningVacuumOn = 15,
        /// <summary>
        /// Codes 16 to 31 follow a different naming pattern but belong to the same enum, so a value
        /// read from AutoloaderState can be any of them.
        /// </summary>
        enSampleExchangeAborted = 16,
        enSampleExchangeAirStable = 17,
        enSampleExchangeCancelled = 18,
        enSampleExchangeDone = 19,
        enSampleExchangeEmpty = 20,
        enSampleExchangeFailed = 21,
        enSampleExchangeGasFlowIn = 22,
        enSampleExchangeNoExchange = 23,
        enSampleExchangeParked = 24,
        enSampleExchangePendingContinue = 25,
        enSampleExchangeReady = 26,
        enSampleExchangeRemoved = 27,
        enSampleExchangeRetracted = 28,
        enSampleExchangeStable = 29,
        enSampleExchangeUnknown = 30,
        enSampleExchangeWaitToPressurize = 31
    }
    
    public enum enAutoloaderVacuumActions
    {
        enAutoloaderVacuumActions_Evacuate = 0,
    }
    
    /// <summary>
    /// Off is 0, so an unset field of this type reads as Off.
    /// </summary>
    public enum enAutoloaderVacuumState
    {
        enAutoloaderVacuumState_Off = 0,
        
        enAutoloaderVacuumState_On = 1,
    }
    
    public enum enCassetteSlotState
    {
        enCassetteSlotState_Unknown = 0,
        
        enCassetteSlotState_Occupied = 1,
        
        enCassetteSlotState_Empty = 2,
        
        enCassetteSlotState_Error = 3,
        /// <summary>
        /// enCassetteSlotEmpty and enCassetteSlotUnknown are aliases for 2 and 0. A switch cannot
        /// list both names of a pair, and ToString on 2 or 0 may return either name. Full (4) and
        /// NotPresent (5) are separate codes from Occupied (1).
        /// </summary>
        enCassetteSlotEmpty = enCassetteSlotState_Empty,
        enCassetteSlotFull = 4,
        enCassetteSlotNotPresent = 5,
        enCassetteSlotUnknown = enCassetteSlotState_Unknown
    }
    
    public enum enSampleManagerActions
    {
        /// <summary>
        /// Codes run from 0 to 5 in declaration order, so default(enSampleManagerActions) is
        /// Initialize.
        /// </summary>
        enSampleManagerActions_Initialize = 0,
        
        enSampleManagerActions_DockCassette = 1,
        
        enSampleManagerActions_UndockCassette = 2,
        
        enSampleManagerActions_CassetteInventory = 3,
        
        enSampleManagerActions_LoadCartridge = 4,
        
        enSampleManagerActions_UnloadCartridge = 5,
    }
    
    /// <summary>
    /// These codes go to GetProgressString. NoProgress is 0, so it is also the default value.
    /// </summary>
    public enum enStatusDetails
    {
        enStatusDetails_NoProgress = 0,
        
        enStatusDetails_Initializing = 1,
        
        enStatusDetails_Recovering = 2,
        
        enStatusDetails_LoadingCassette = 3,
        
        enStatusDetails_UnloadingCassette = 4,
        
        enStatusDetails_MappingCassetteSlot = 5,
        
        enStatusDetails_MappingStageSlot = 6,
        
        /// <summary>
        /// LoadingCartridgeN has the value N + 6, so LoadingCartridge1 is 7 and LoadingCartridge12
        /// is 18. These names count from 1, while enAutoloaderSlot names start at Slot0.
        /// </summary>
        enStatusDetails_LoadingCartridge1 = 7,
        
        enStatusDetails_LoadingCartridge2 = 8,
        
        enStatusDetails_LoadingCartridge3 = 9,
        
        enStatusDetails_LoadingCartridge4 = 10,
        
        enStatusDetails_LoadingCartridge5 = 11,
        
        enStatusDetails_LoadingCartridge6 = 12,
        
        enStatusDetails_LoadingCartridge7 = 13,
        
        enStatusDetails_LoadingCartridge8 = 14,
        
        enStatusDetails_LoadingCartridge9 = 15,
        
        enStatusDetails_LoadingCartridge10 = 16,
        
        enStatusDetails_LoadingCartridge11 = 17,
        
        enStatusDetails_LoadingCartridge12 = 18,
        
        /// <summary>
        /// UnloadingCartridgeToSlotN has the value N + 18: Slot1 is 19 and Slot12 is 30.
        /// </summary>
        enStatusDetails_UnloadingCartridgeToSlot1 = 19,
        
        enStatusDetails_UnloadingCartridgeToSlot2 = 20,
        
        enStatusDetails_UnloadingCartridgeToSlot3 = 21,
        
        enStatusDetails_UnloadingCartridgeToSlot4 = 22,
        
        enStatusDetails_UnloadingCartridgeToSlot5 = 23,
        
        enStatusDetails_UnloadingCartridgeToSlot6 = 24,
        
        enStatusDetails_UnloadingCartridgeToSlot7 = 25,
        
        enStatusDetails_UnloadingCartridgeToSlot8 = 26,
        
        enStatusDetails_UnloadingCartridgeToSlot9 = 27,
        
        enStatusDetails_UnloadingCartridgeToSlot10 = 28,
        
        enStatusDetails_UnloadingCartridgeToSlot11 = 29,
        
        enStatusDetails_UnloadingCartridgeToSlot12 = 30,
        
        enStatusDetails_VentingAutoLoader = 31,
        
        enStatusDetails_WaitingForMediumVacuum = 32,
        
        enStatusDetails_WaitingForHighVacuum = 33,
        
        enStatusDetails_EndAccessCapsule = 34,
        
        enStatusDetails_EndAccessOctagon = 35,
        
        enStatusDetails_MovingCassetteArmToDocker = 36,
        
        enStatusDetails_MovingCassetteArmToNanoCab = 37,
        
        enStatusDetails_MovingCassetteArmToParkPosition = 38,
        
        enStatusDetails_MovingCartridgeArmToCassette = 39,
        
        enStatusDetails_MovingCartridgeArmToDetectionPosition = 40,
        
        enStatusDetails_MovingCartridgeArmToStage = 41,
        
        enStatusDetails_MovingCartridgeArmToParkPosition = 42,
        
        enStatusDetails_MovingStageToPreExchangePosition = 43,
        
        enStatusDetails_MovingStageToPostExchangePosition = 44,
        
        enStatusDetails_CheckingCartridgeSensor = 45,
        
        enStatusDetails_CleaningCartridgeSensor = 46,
        
        enStatusDetails_MappingStage = 47,
        /// <summary>
        /// From 48 on, the eSTATUS_DETAIL names continue the numbering. The two alias lines reuse
        /// 35 and 1 and take no new number, which is why LOADING_CLOSE_GRIPPER is 51, right after
        /// DOCKING at 50. A new member needs its own unused explicit value. Without one it takes
        /// the previous value plus one, so a member placed after eSTATUS_DETAIL_INITIALIZING would
        /// become 2 and collide with Recovering.
        /// </summary>
        eSTATUS_DETAIL_CARTRIDGE_INTO_POSITION = 48,
        eSTATUS_DETAIL_CARTRIDGE_TO_POSITION = 49,
        eSTATUS_DETAIL_DOCKING = 50,
        eSTATUS_DETAIL_END_ACCESS_OCTAGON = enStatusDetails_EndAccessOctagon,
        eSTATUS_DETAIL_INITIALIZING = enStatusDetails_Initializing,
        eSTATUS_DETAIL_LOADING_CLOSE_GRIPPER = 51,
        eSTATUS_DETAIL_LOADING_GRIPPER_CLOSE_FIRST = 52,
        eSTATUS_DETAIL_LOADING_GRIPPER_OPEN = 53,
        eSTATUS_DETAIL_LOADING_INTO_CARTRIDGE = 54,
        eSTATUS_DETAIL_LOADING_INTO_POSITION = 55,
        eSTATUS_DETAIL_LOADING_LIFT_ARM = 56,
        eSTATUS_DETAIL_LOADING_MOVE_TO_POSITION = 57,
        eSTATUS_DETAIL_LOADING_PICK_UP_SAMPLE = 58,
        eSTATUS_DETAIL_LOADING_PREPARE_ARM = 59,
        eSTATUS_DETAIL_LOADING_RETRACT_ARM = 60,
        eSTATUS_DETAIL_MAPPING_SLOT = 61,
        eSTATUS_DETAIL_OK = 62,
        eSTATUS_DETAIL_UNDOCKING = 63,
        eSTATUS_DETAIL_UNLOADING_ARM_GRAB_SAMPLE = 64,
        eSTATUS_DETAIL_UNLOADING_ARM_INTO_POSITION = 65,
        eSTATUS_DETAIL_UNLOADING_ARM_TO_GRAB = 66,
        eSTATUS_DETAIL_UNLOADING_CLOSE_GRIPPER = 67,
        eSTATUS_DETAIL_UNLOADING_GRIPPER_OPEN_FIRST = 68,
        eSTATUS_DETAIL_UNLOADING_INTO_CARTRIDGE = 69,
        eSTATUS_DETAIL_UNLOADING_INTO_POSITION = 70,
        eSTATUS_DETAIL_UNLOADING_LIFT_ARM = 71,
        eSTATUS_DETAIL_UNLOADING_PICK_UP_SAMPLE = 72,
        eSTATUS_DETAIL_UNLOADING_RETRACT_ARM = 73,
        eSTATUS_DETAIL_UNLOADING_ROTATE_ARM = 74,
        eSTATUS_DETAIL_UNLOADING_TO_CARTRIDGE = 75
    }
    
    /// <summary>
    /// The only member is 0, so it is also the default value of this type.
    /// </summary>
    public enum enTemperatureControlActions
    {
        enTemperatureControlActions_ForcedRefill = 0,
    }
    
    /// <summary>
    /// Numbering starts at 1, so 0 has no name. default(enTemperatureStateID) and any unset field
    /// hold 0, which matches no case, not Busy.
    /// </summary>
    public enum enTemperatureStateID
    {
        enTemperatureStateID_Busy = 1,
        
        enTemperatureStateID_Uninitialized = 2,
        
        enTemperatureStateID_Service = 3,
        
        enTemperatureStateID_ConditioningColumn = 4,
        
        enTemperatureStateID_ConditioningAutoloader = 5,
        
        enTemperatureStateID_ConditioningColumnAndAutoloader = 6,
        
        enTemperatureStateID_AllNitrogen = 7,
        
        enTemperatureStateID_AllRoomTemperature = 8,
        
        enTemperatureStateID_AutoloaderWarm_ColumnCold = 9,
        
        enTemperatureStateID_AutoloaderCold_ColumnWarm = 10,
        /// <summary>
        /// TS_Idle_LN2_Cycle (11) uses its own naming pattern but is still a value that
        /// CurrentState and the state-change callbacks can carry.
        /// </summary>
        TS_Idle_LN2_Cycle = 11
    }
}
