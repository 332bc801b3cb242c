/*
 * Declares the managed side of a COM vacuum-control API: enums for the states, dewar ids and trip
 * intervals that the COM objects report, imported interfaces for heating preparation and its
 * events, and coclass wrappers whose extern methods the runtime forwards to the COM objects. Most
 * enums appear twice, once under a __MIDL name holding only the consecutive base values and once
 * under an en* name that repeats those values and sometimes appends more members. Because shared
 * members have equal numbers, a value cast between the two forms keeps its meaning, while the
 * appended values have no named counterpart in the __MIDL forms. No state is held in managed code;
 * every call and event crosses into COM.
 */
namespace RenleFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Single-member error enum with the same zero value as enVacuumErrorType.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomVacuum_0001_0104_0001
    {
        enVacuumErrorType_SpecimenLoadingCycleFailed = 0
    }

    public enum __MIDL___MIDL_itf_IomVacuum_0001_0099_0001
    {
        /// <summary>
        /// Each member is the previous one plus one, so the values run 0 through 4 with no gaps,
        /// matching enVacuumHeatingPreparationAndRecoveryState member for member.
        /// </summary>
        enVacuumHeatingPreparationAndRecoveryState_NotAllowed = 0,
        enVacuumHeatingPreparationAndRecoveryState_Available = enVacuumHeatingPreparationAndRecoveryState_NotAllowed + 1,
        enVacuumHeatingPreparationAndRecoveryState_Preparing = enVacuumHeatingPreparationAndRecoveryState_Available + 1,
        enVacuumHeatingPreparationAndRecoveryState_Prepared = enVacuumHeatingPreparationAndRecoveryState_Preparing + 1,
        enVacuumHeatingPreparationAndRecoveryState_Recovering = enVacuumHeatingPreparationAndRecoveryState_Prepared + 1
    }

    public enum __MIDL___MIDL_itf_IomVacuum_0001_0092_0001
    {
        enHolderInsertionType_Regular = 0,
        enHolderInsertionType_CryoOrOutgassing = enHolderInsertionType_Regular + 1
    }

    /// <summary>
    /// Values 0 to 2. enHolderInsertionState adds vacuumStateInsertionCycle_acknowledged = 3;
    /// casting that value into this type gives a value with no named member, so ToString yields
    /// "3".
    /// </summary>
    public enum __MIDL___MIDL_itf_IomVacuum_0001_0092_0002
    {
        enHolderInsertionState_NotAllowed = 0,
        enHolderInsertionState_Available = enHolderInsertionState_NotAllowed + 1,
        enHolderInsertionState_Running = enHolderInsertionState_Available + 1
    }

    /// <summary>
    /// Chained values give NotAllowed 0, Available 1, Running 2, RunningDelay 3, RunningIGPsOff 4,
    /// Stopping 5, the same numbers as enCryoCycleState.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomVacuum_0001_0087_0001
    {
        enCryoCycleState_NotAllowed = 0,
        enCryoCycleState_Available = enCryoCycleState_NotAllowed + 1,
        enCryoCycleState_Running = enCryoCycleState_Available + 1,
        enCryoCycleState_RunningDelay = enCryoCycleState_Running + 1,
        enCryoCycleState_RunningIGPsOff = enCryoCycleState_RunningDelay + 1,
        enCryoCycleState_Stopping = enCryoCycleState_RunningIGPsOff + 1
    }

    public enum __MIDL___MIDL_itf_IomVacuum_0001_0087_0002
    {
        enAutoCryoCycleState_Idle = 0,
        enAutoCryoCycleState_CountdownStarted = enAutoCryoCycleState_Idle + 1,
        enAutoCryoCycleState_CountdownAborted = enAutoCryoCycleState_CountdownStarted + 1,
        enAutoCryoCycleState_CountdownFinished = enAutoCryoCycleState_CountdownAborted + 1
    }

    /// <summary>
    /// Vacuum states end with Error = 6; enVacuumState continues from 7 and adds aliases for Off
    /// and Ready.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomVacuum_0001_0082_0001
    {
        enVacuumState_Off = 0,
        enVacuumState_Evacuating = enVacuumState_Off + 1,
        enVacuumState_Stopping = enVacuumState_Evacuating + 1,
        enVacuumState_Ready = enVacuumState_Stopping + 1,
        enVacuumState_Venting = enVacuumState_Ready + 1,
        enVacuumState_Vented = enVacuumState_Venting + 1,
        enVacuumState_Error = enVacuumState_Vented + 1
    }

    public enum __MIDL___MIDL_itf_IomVacuum_0001_0082_0002
    {
        enColumnValvesState_NotAllowed = 0,
        enColumnValvesState_Closed = enColumnValvesState_NotAllowed + 1,
        enColumnValvesState_Opened = enColumnValvesState_Closed + 1
    }

    /// <summary>
    /// Buffer cycle states 0 to 4; enBufferCycleState adds values 5 to 8 and an alias.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomVacuum_0001_0082_0003
    {
        enBufferCycleState_NotAllowed = 0,
        enBufferCycleState_Idle = enBufferCycleState_NotAllowed + 1,
        enBufferCycleState_Running = enBufferCycleState_Idle + 1,
        enBufferCycleState_Postponed = enBufferCycleState_Running + 1,
        enBufferCycleState_Aborting = enBufferCycleState_Postponed + 1
    }

    /// <summary>
    /// Airlock TMP states 0 to 4; enAirlockTMPState adds values 5 to 9.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomVacuum_0001_0082_0004
    {
        enAirlockTMPState_NotAllowed = 0,
        enAirlockTMPState_Stopped = enAirlockTMPState_NotAllowed + 1,
        enAirlockTMPState_Starting = enAirlockTMPState_Stopped + 1,
        enAirlockTMPState_Running = enAirlockTMPState_Starting + 1,
        enAirlockTMPState_Stopping = enAirlockTMPState_Running + 1
    }

    /// <summary>
    /// Dewar ids 0 to 4; enDewarId adds 5 to 8 and two aliases of existing ids.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomVacuum_0001_0082_0005
    {
        enDewar_Autoloader = 0,
        enDewar_Column = enDewar_Autoloader + 1,
        enDewar_Helium = enDewar_Column + 1,
        enDewar_ColdTrap = enDewar_Helium + 1,
        enDewar_Edx = enDewar_ColdTrap + 1
    }

    public enum __MIDL___MIDL_itf_IomVacuum_0001_0082_0006
    {
        enDewarSensorType_Level = 0,
        enDewarSensorType_Threshold = enDewarSensorType_Level + 1
    }

    public enum __MIDL___MIDL_itf_IomVacuum_0001_0082_0007
    {
        enDewarLevelStatus_Unknown = 0,
        enDewarLevelStatus_Low = enDewarLevelStatus_Unknown + 1,
        enDewarLevelStatus_OK = enDewarLevelStatus_Low + 1,
        enDewarLevelStatus_High = enDewarLevelStatus_OK + 1
    }

    /// <summary>
    /// Because the interface is InterfaceIsIUnknown, the runtime calls its methods by vtable slot
    /// in declaration order; reordering, inserting or removing a method shifts every later slot and
    /// sends calls to the wrong native method. The methods pair a start call with a wait call for
    /// the prepare phase and for the recover phase.
    /// </summary>
    [ComImport, Guid("65DDE910-4DF9-4441-BA15-08C7CE3A729A"), TypeLibType((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVacuumHeatingPreparationAndRecovery
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartPrepareHeating();
        /// <summary>
        /// The wait methods take no timeout and return nothing; a failing HRESULT from COM reaches
        /// the caller as an exception raised by the runtime, not as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForPrepareHeatingCompleted();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartRecoverFromHeating();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForRecoverFromHeatingCompleted();
    }

    /// <summary>
    /// Event sink the COM object calls back with the new heating preparation state; ComAliasName
    /// keeps the type library name of the enum while the managed parameter uses
    /// enVacuumHeatingPreparationAndRecoveryState.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("dd21c809-d9f5-4c5d-8dc2-948f195b1b17"), TypeLibType((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))]
    public interface IVacuumHeatingPreparationAndRecoveryEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HeatingPreparationStateChanged([In] [ComAliasName("RenleFen.enVacuumHeatingPreparationAndRecoveryState")] enVacuumHeatingPreparationAndRecoveryState val);
    }

    /// <summary>
    /// Delegate with the same signature as HeatingPreparationStateChanged, for .NET handlers of
    /// that event; ComVisible(false) keeps it out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void IVacuumHeatingPreparationAndRecoveryEvents_HeatingPreparationStateChangedEventHandler([In] [ComAliasName("RenleFen.enVacuumHeatingPreparationAndRecoveryState")] enVacuumHeatingPreparationAndRecoveryState val);

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("31658f52-5e52-46b9-9957-5642df35bb3d"), ComSourceInterfaces("RenleFen.IAirlockPumpEvents\0\0")]
    public partial class coAirlockPumpClass : IAirlockPump, coAirlockPump, IAirlockPumpEvents_Event
    {
        /// <summary>
        /// The class is ComImport with ClassInterfaceType.None, so the runtime creates the COM
        /// object from the class Guid and dispatches each extern method into it; no method here has
        /// a managed body. ComSourceInterfaces names the event interface whose callbacks surface as
        /// .NET events; the name list is \0-separated and ends with a second \0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("RenleFen.IBufferCycleEvents\0\0"), Guid("7f37941e-cb86-474a-ba31-ad868faf5de6")]
    public partial class coBufferCycleClass : IBufferCycle, coBufferCycle, IBufferCycleEvents_Event
    {
        /// <summary>
        /// Run is the only method declared here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Run();
    }

    [ComImport, ComSourceInterfaces("RenleFen.ICryoCycleEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("73813d42-2dc8-4e6b-9d82-2408208b5dce")]
    public partial class coCryoCycleClass : ICryoCycle, coCryoCycle, ICryoCycleEvents_Event
    {
        /// <summary>
        /// VacuumClass also implements ICryoCycle and declares the same Run, Start and Abort, so
        /// either class can be driven through an ICryoCycle reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Run();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
    }

    [ComSourceInterfaces("RenleFen.IDewarEvents\0\0"), ComImport, Guid("123bf7c3-1201-47ec-b401-c22473e234e1"), ClassInterface(ClassInterfaceType.None)]
    public partial class coDewarClass : IDewar, coDewar, IDewarEvents_Event, ILevelDewar
    {
        /// <summary>
        /// The class implements both IDewar and ILevelDewar; calls through an ILevelDewar reference
        /// bind to the explicit implementations below, while calls through a coDewarClass reference
        /// bind to these public methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("RenleFen.enDewarSensorType")]
        public virtual extern enDewarSensorType GetSensorType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("RenleFen.enDewarLevelStatus")]
        public virtual extern enDewarLevelStatus GetRefrigerantLevelStatus();
        /// <summary>
        /// Declaring GetType here hides object.GetType for any reference typed as coDewarClass, so
        /// such a call returns an enDewarId from COM rather than a System.Type; cast the reference
        /// to object first to get the runtime type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("RenleFen.enDewarId")]
        public virtual extern enDewarId GetType();
        /// <summary>
        /// Explicit ILevelDewar members, reachable only through an ILevelDewar reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("RenleFen.enDewarSensorType")]
        extern enDewarSensorType ILevelDewar.GetSensorType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("RenleFen.enDewarLevelStatus")]
        extern enDewarLevelStatus ILevelDewar.GetRefrigerantLevelStatus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("RenleFen.enDewarId")]
        extern enDewarId ILevelDewar.GetType();
        /// <summary>
        /// Both readings come back from COM as plain doubles; this code states no unit or range for
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetRefrigerantLevel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetRemainingTime();
    }

    [ComImport, ComSourceInterfaces("RenleFen.IVacuum2Events\0\0"), ClassInterface(ClassInterfaceType.None), Guid("FDF5F82D-D6A6-488B-8E61-DC23BF7DC685")]
    public partial class coVacuum2Class : IVacuum2, coVacuum2, IVacuum2Events_Event
    {
        /// <summary>
        /// coVacuum2Class and Vacuum3Class declare the same three methods and the same
        /// IVacuum2Events source interface, and both implement IVacuum2Events_Event, so one set of
        /// handlers fits either; they differ in Guid and in the other interfaces they implement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Evacuate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OpenColumnValves();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseColumnValves();
    }

    [ComImport, ComSourceInterfaces("RenleFen.IVacuum2Events\0\0"), ClassInterface(ClassInterfaceType.None), Guid("3E430F8F-520E-45ED-8764-F813C5205210")]
    public partial class Vacuum3Class : IVacuum3, Vacuum3, IVacuum2Events_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Evacuate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OpenColumnValves();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseColumnValves();
    }

    /// <summary>
    /// Chamber states 0 to 5; enVacuumChamberState adds Stable = 6.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomVacuum_0001_0074_0001
    {
        enVacuumChamberState_Unknown = 0,
        enVacuumChamberState_Evacuating = enVacuumChamberState_Unknown + 1,
        enVacuumChamberState_Evacuated = enVacuumChamberState_Evacuating + 1,
        enVacuumChamberState_Venting = enVacuumChamberState_Evacuated + 1,
        enVacuumChamberState_Vented = enVacuumChamberState_Venting + 1,
        enVacuumChamberState_VentRequested = enVacuumChamberState_Vented + 1
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("2a3ed259-10ec-431b-a719-a48c720bcfb2"), ComSourceInterfaces("RenleFen.IVacuumChamber2Events\0\0")]
    public partial class VacuumChamber2Class : IVacuumChamber2, VacuumChamber2, IVacuumChamber2Events_Event
    {
        /// <summary>
        /// Evacuate and Vent take no arguments and return nothing, so progress is visible only
        /// through the chamber's IVacuumChamber2Events callbacks or a thrown exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Evacuate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Vent();
        /// <summary>
        /// The result is marshalled as IUnknown into a plain object; the caller casts it to the
        /// interface it needs, and a cast to an interface the COM object does not support throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object MeasurePressure();
    }

    /// <summary>
    /// Test result values: Delay 0, Continue 1, the same as enVacuumActionResultTest.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomVacuum_0001_0078_0001
    {
        enVacuumActionResultTest_Delay = 0,
        enVacuumActionResultTest_Continue = enVacuumActionResultTest_Delay + 1
    }

    [ComImport, ComSourceInterfaces("RenleFen.IVacuumEvents\0RenleFen.ICryoCycleEvents\0\0"), Guid("2acb7829-2fd6-4152-b96a-d18ef936bbe6"), ClassInterface(ClassInterfaceType.None)]
    public partial class VacuumClass : IVacuum, Vacuum, IVacuumEvents_Event, IVacuumTest, ICryoCycle, ICryoCycleEvents_Event
    {
        /// <summary>
        /// The ComSourceInterfaces string lists two event interfaces, IVacuumEvents then
        /// ICryoCycleEvents, each ended by \0 and the list by a second \0; the class implements the
        /// .NET event wrapper for both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Evacuate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Off();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OpenColumnValves();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseColumnValves();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BufferCycle();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartAirlockTMP();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopAirlockTMP();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Run();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("d82a13cd-4404-46aa-867f-d4e01facb91d"), ComSourceInterfaces("RenleFen.IVacuumHeatingPreparationAndRecoveryEvents\0\0")]
    public partial class VacuumHeatingPreparationAndRecoveryClass : IVacuumHeatingPreparationAndRecovery, VacuumHeatingPreparationAndRecovery, IVacuumHeatingPreparationAndRecoveryEvents_Event
    {
        /// <summary>
        /// Implements IVacuumHeatingPreparationAndRecovery with the same four methods, and raises
        /// its events from IVacuumHeatingPreparationAndRecoveryEvents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartPrepareHeating();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WaitForPrepareHeatingCompleted();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartRecoverFromHeating();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WaitForRecoverFromHeatingCompleted();
    }

    /// <summary>
    /// Gauge states 0 to 4; enGaugeState adds values 5 to 9.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomVacuum_0000_0000_0001
    {
        enGaugeState_NotConnected = 0,
        enGaugeState_Disabled = enGaugeState_NotConnected + 1,
        enGaugeState_Enabling = enGaugeState_Disabled + 1,
        enGaugeState_Measuring = enGaugeState_Enabling + 1,
        enGaugeState_Disabling = enGaugeState_Measuring + 1
    }

    /// <summary>
    /// Trip intervals 0 to 4; enTripInterval adds values 5 to 9.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomVacuum_0000_0000_0002
    {
        enTripInterval_Undefined = 0,
        enTripInterval_Low = enTripInterval_Undefined + 1,
        enTripInterval_LowMedium = enTripInterval_Low + 1,
        enTripInterval_MediumHigh = enTripInterval_LowMedium + 1,
        enTripInterval_High = enTripInterval_MediumHigh + 1
    }

    /// <summary>
    /// The first five members repeat the airlock TMP values 0 to 4; the rest take explicit numbers
    /// 5 to 9, so no two names share a value.
    /// </summary>
    public enum enAirlockTMPState
    {
        enAirlockTMPState_NotAllowed = 0,
        enAirlockTMPState_Stopped = enAirlockTMPState_NotAllowed + 1,
        enAirlockTMPState_Starting = enAirlockTMPState_Stopped + 1,
        enAirlockTMPState_Running = enAirlockTMPState_Starting + 1,
        enAirlockTMPState_Stopping = enAirlockTMPState_Running + 1,
        airlockTMPStateDuplicate = 5,
        airlockTMPStateInvalid = 6,
        airlockTMPStateNotAvailable = 7,
        airlockTMPStateValid = 8,
        eAirlockTMPStateUnknown = 9
    }

    /// <summary>
    /// Same four values, 0 to 3, as the __MIDL auto cryo cycle enum, with nothing added.
    /// </summary>
    public enum enAutoCryoCycleState
    {
        enAutoCryoCycleState_Idle = 0,
        enAutoCryoCycleState_CountdownStarted = enAutoCryoCycleState_Idle + 1,
        enAutoCryoCycleState_CountdownAborted = enAutoCryoCycleState_CountdownStarted + 1,
        enAutoCryoCycleState_CountdownFinished = enAutoCryoCycleState_CountdownAborted + 1
    }

    /// <summary>
    /// Values 0 to 4 match the __MIDL buffer cycle enum; the additions use 5 to 8, plus one alias
    /// of an existing value.
    /// </summary>
    public enum enBufferCycleState
    {
        enBufferCycleState_NotAllowed = 0,
        enBufferCycleState_Idle = enBufferCycleState_NotAllowed + 1,
        enBufferCycleState_Running = enBufferCycleState_Idle + 1,
        enBufferCycleState_Postponed = enBufferCycleState_Running + 1,
        enBufferCycleState_Aborting = enBufferCycleState_Postponed + 1,
        bufferCycleStateBlocked = 5,
        bufferCycleStateNotAvailable = 6,
        bufferCycleStateNotUpdated = 7,
        /// <summary>
        /// bufferCycleStateRunning has the same value, 2, as enBufferCycleState_Running; code
        /// cannot tell them apart, Enum.ToString may return either name, and a switch with both as
        /// case labels does not compile.
        /// </summary>
        bufferCycleStateRunning = enBufferCycleState_Running,
        bufferCycleStateStandby = 8
    }

    /// <summary>
    /// Values 0 to 2 match the __MIDL column valve enum; allOpen, eAllClosed and
    /// eColumnClosureParallelOpen take 3, 4 and 5.
    /// </summary>
    public enum enColumnValvesState
    {
        enColumnValvesState_NotAllowed = 0,
        enColumnValvesState_Closed = enColumnValvesState_NotAllowed + 1,
        enColumnValvesState_Opened = enColumnValvesState_Closed + 1,
        allOpen = 3,
        eAllClosed = 4,
        eColumnClosureParallelOpen = 5
    }

    /// <summary>
    /// Same values as the __MIDL cryo cycle enum: NotAllowed 0 up to Stopping 5.
    /// </summary>
    public enum enCryoCycleState
    {
        enCryoCycleState_NotAllowed = 0,
        enCryoCycleState_Available = enCryoCycleState_NotAllowed + 1,
        enCryoCycleState_Running = enCryoCycleState_Available + 1,
        enCryoCycleState_RunningDelay = enCryoCycleState_Running + 1,
        enCryoCycleState_RunningIGPsOff = enCryoCycleState_RunningDelay + 1,
        enCryoCycleState_Stopping = enCryoCycleState_RunningIGPsOff + 1
    }

    /// <summary>
    /// Base ids 0 to 4 match the __MIDL dewar enum; dewarLeftGun, dewarLowerDipstick, dewarRightGun
    /// and dewarUpperDipstick take 5 to 8.
    /// </summary>
    public enum enDewarId
    {
        enDewar_Autoloader = 0,
        enDewar_Column = enDewar_Autoloader + 1,
        enDewar_Helium = enDewar_Column + 1,
        enDewar_ColdTrap = enDewar_Helium + 1,
        enDewar_Edx = enDewar_ColdTrap + 1,
        /// <summary>
        /// dewarColumn equals enDewar_Column (1); for such shared values Enum.GetName and ToString
        /// may return either name, so compare values, not names.
        /// </summary>
        dewarColumn = enDewar_Column,
        dewarLeftGun = 5,
        dewarLowerDipstick = 6,
        dewarRightGun = 7,
        dewarUpperDipstick = 8,
        /// <summary>
        /// enDewarId_ColdTrap equals enDewar_ColdTrap (3).
        /// </summary>
        enDewarId_ColdTrap = enDewar_ColdTrap
    }

    /// <summary>
    /// Unknown is 0, so default(enDewarLevelStatus) and an unset field read as Unknown.
    /// </summary>
    public enum enDewarLevelStatus
    {
        enDewarLevelStatus_Unknown = 0,
        enDewarLevelStatus_Low = enDewarLevelStatus_Unknown + 1,
        enDewarLevelStatus_OK = enDewarLevelStatus_Low + 1,
        enDewarLevelStatus_High = enDewarLevelStatus_OK + 1
    }

    public enum enDewarSensorType
    {
        enDewarSensorType_Level = 0,
        enDewarSensorType_Threshold = enDewarSensorType_Level + 1
    }

    /// <summary>
    /// The first five members match the __MIDL gauge enum; eGaugeStateOn, eGaugeStateStarting,
    /// eGaugeStateUnknown, gaugeStateNotInstalled and gaugeStateOff take 5 to 9.
    /// </summary>
    public enum enGaugeState
    {
        enGaugeState_NotConnected = 0,
        enGaugeState_Disabled = enGaugeState_NotConnected + 1,
        enGaugeState_Enabling = enGaugeState_Disabled + 1,
        enGaugeState_Measuring = enGaugeState_Enabling + 1,
        enGaugeState_Disabling = enGaugeState_Measuring + 1,
        eGaugeStateOn = 5,
        eGaugeStateStarting = 6,
        eGaugeStateUnknown = 7,
        gaugeStateNotInstalled = 8,
        gaugeStateOff = 9
    }

    /// <summary>
    /// vacuumStateInsertionCycle_acknowledged = 3 is the one value beyond the __MIDL
    /// insertion-state enum.
    /// </summary>
    public enum enHolderInsertionState
    {
        enHolderInsertionState_NotAllowed = 0,
        enHolderInsertionState_Available = enHolderInsertionState_NotAllowed + 1,
        enHolderInsertionState_Running = enHolderInsertionState_Available + 1,
        vacuumStateInsertionCycle_acknowledged = 3
    }

    public enum enHolderInsertionType
    {
        enHolderInsertionType_Regular = 0,
        enHolderInsertionType_CryoOrOutgassing = enHolderInsertionType_Regular + 1
    }

    /// <summary>
    /// Undefined is 0, so an unset trip interval reads as Undefined; the added members take 5 to 9
    /// after High = 4.
    /// </summary>
    public enum enTripInterval
    {
        enTripInterval_Undefined = 0,
        enTripInterval_Low = enTripInterval_Undefined + 1,
        enTripInterval_LowMedium = enTripInterval_Low + 1,
        enTripInterval_MediumHigh = enTripInterval_LowMedium + 1,
        enTripInterval_High = enTripInterval_MediumHigh + 1,
        eTripIntervalAllowed = 5,
        eTripIntervalNotAvailable = 6,
        eTripIntervalTripped = 7,
        eTripIntervalUnknown = 8,
        tripIntervalNotInstalled = 9
    }

    public enum enVacuumActionResultTest
    {
        enVacuumActionResultTest_Delay = 0,
        enVacuumActionResultTest_Continue = enVacuumActionResultTest_Delay + 1
    }

    /// <summary>
    /// Stable = 6 follows VentRequested = 5 and has no __MIDL counterpart.
    /// </summary>
    public enum enVacuumChamberState
    {
        enVacuumChamberState_Unknown = 0,
        enVacuumChamberState_Evacuating = enVacuumChamberState_Unknown + 1,
        enVacuumChamberState_Evacuated = enVacuumChamberState_Evacuating + 1,
        enVacuumChamberState_Venting = enVacuumChamberState_Evacuated + 1,
        enVacuumChamberState_Vented = enVacuumChamberState_Venting + 1,
        enVacuumChamberState_VentRequested = enVacuumChamberState_Vented + 1,
        enVacuumChamberState_Stable = 6
    }

    /// <summary>
    /// The only member is 0, so default(enVacuumErrorType) and any unset field of this type read as
    /// SpecimenLoadingCycleFailed.
    /// </summary>
    public enum enVacuumErrorType
    {
        enVacuumErrorType_SpecimenLoadingCycleFailed = 0
    }

    /// <summary>
    /// Values 0 to 4, the same as the __MIDL heating preparation enum.
    /// </summary>
    public enum enVacuumHeatingPreparationAndRecoveryState
    {
        enVacuumHeatingPreparationAndRecoveryState_NotAllowed = 0,
        enVacuumHeatingPreparationAndRecoveryState_Available = enVacuumHeatingPreparationAndRecoveryState_NotAllowed + 1,
        enVacuumHeatingPreparationAndRecoveryState_Preparing = enVacuumHeatingPreparationAndRecoveryState_Available + 1,
        enVacuumHeatingPreparationAndRecoveryState_Prepared = enVacuumHeatingPreparationAndRecoveryState_Preparing + 1,
        enVacuumHeatingPreparationAndRecoveryState_Recovering = enVacuumHeatingPreparationAndRecoveryState_Prepared + 1
    }

    /// <summary>
    /// Values 0 to 6 chain from Off; eVacuumStateUnknown and vacuumStateNotAvailable take 7 and 8,
    /// the two Preparing members 9 and 10, and vacuumStateRough 11, with aliases of Off and Ready
    /// declared among them, so declaration order is not value order.
    /// </summary>
    public enum enVacuumState
    {
        enVacuumState_Off = 0,
        enVacuumState_Evacuating = enVacuumState_Off + 1,
        enVacuumState_Stopping = enVacuumState_Evacuating + 1,
        enVacuumState_Ready = enVacuumState_Stopping + 1,
        enVacuumState_Venting = enVacuumState_Ready + 1,
        enVacuumState_Vented = enVacuumState_Venting + 1,
        enVacuumState_Error = enVacuumState_Vented + 1,
        eVacuumStateUnknown = 7,
        vacuumStateNotAvailable = 8,
        /// <summary>
        /// vacuumStateOff is 0, the same value as enVacuumState_Off, and vacuumStateReady below is
        /// 3, the same as enVacuumState_Ready; either name may come back from ToString.
        /// </summary>
        vacuumStateOff = enVacuumState_Off,
        vacuumStatePreparingHighMag = 9,
        vacuumStatePreparingMedMag = 10,
        vacuumStateReady = enVacuumState_Ready,
        vacuumStateRough = 11
    }
}
