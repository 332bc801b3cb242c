namespace DaldeFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wrapper class for the underlying SampleManager ActiveX component interface.
    /// </summary>
    [ComSourceInterfaces("DaldeFen.ISampleManagerEvents\0\0")]
    [Guid("56A0220C-CDDD-4072-B81D-CF8301F34F95")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class coSampleManagerClass : ISampleManager, coSampleManager, ISampleManagerEvents_Event
    {
        /// <summary>
        /// The runtime supplies every extern body here through COM interop, so none of these
        /// members has managed code. Actions come in Start/WaitFor pairs: Start begins the
        /// operation, and the matching WaitFor takes a timeout in seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartInitialize();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WaitForInitialize([In] int secondsTimeout);
        
        /// <summary>
        /// The slot argument uses enAutoloaderSlotInfo, whose values are offset by one from the
        /// member names. enAutoloaderSlot0 is 1, so slot N is passed as N + 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartLoadCartridge([In][ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WaitForLoadCartridge([In] int secondsTimeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartUnloadCartridge();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WaitForUnloadCartridge([In] int secondsTimeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartCassetteInventory();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WaitForCassetteInventory([In] int secondsTimeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartDockCassette();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WaitForDockCassette([In] int secondsTimeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartUndockCassette();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WaitForUndockCassette([In] int secondsTimeout);
        
        /// <summary>
        /// The result can be enCassetteSlotState_Unknown (0) or enCassetteSlotState_Error (3) as
        /// well as Occupied or Empty, so callers should not treat it as a yes/no answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("DaldeFen.enCassetteSlotState")]
        public virtual extern enCassetteSlotState GetSlotState([In][ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
        
        /// <summary>
        /// The status comes back through the out parameter as well as the bool return value, so
        /// callers need to read both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetDockCassetteState([Out][ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetUndockCassetteState([Out][ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        
        /// <summary>
        /// The BStr is marshalled into a managed string. detailesId picks which enStatusDetails
        /// entry the text is for.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetProgressString([In][ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
    }


    /// <summary>
    /// Wrapper class for the underlying TemperatureControl2 ActiveX component interface.
    /// </summary>
    [Guid("5E53339A-E3D6-4A68-BC26-84DCFB0D2B30")]
    [ComSourceInterfaces("DaldeFen.ITemperatureControl2Events\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class coTemperatureControl2Class : ITemperatureControl2, coTemperatureControl2, ITemperatureControl2Events_Event
    {
        /// <summary>
        /// TemperatureControl2 has only the state-change commands and Recover. The forced refill
        /// and fill-status members first appear in TemperatureControl3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToRoomTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToNitrogenTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToConditioningColumn();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToConditioningAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToConditioningColumnAndAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Recover();
    }


    /// <summary>
    /// Wrapper class for the underlying TemperatureControl3 ActiveX component interface.
    /// </summary>
    [Guid("56786F66-3483-4012-916C-C588BE9BBCBD")]
    [ComSourceInterfaces("DaldeFen.ITemperatureControl3Events\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class coTemperatureControl3Class : ITemperatureControl3, coTemperatureControl3, ITemperatureControl3Events_Event
    {
        /// <summary>
        /// The forced refill is also split into a Start call and a WaitFor call, with the timeout
        /// in seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartForcedRefill();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WaitForForcedRefill([In] int secondsTimeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DewarsAreBusyFilling();
        
        /// <summary>
        /// The result is a plain int. No unit is declared for it here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetTimeUntilAutofill();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToRoomTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToNitrogenTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToConditioningColumn();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToConditioningAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToConditioningColumnAndAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Recover();
    }


    /// <summary>
    /// Wrapper class for the underlying TemperatureControl4 ActiveX component interface.
    /// </summary>
    [Guid("38E24001-6108-4A05-9C1D-CC78E4E668A7")]
    [ComSourceInterfaces("DaldeFen.ITemperatureControl3Events\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class coTemperatureControl4Class : ITemperatureControl4, coTemperatureControl4, ITemperatureControl3Events_Event
    {
        /// <summary>
        /// This class names ITemperatureControl3Events as its event source, the same event
        /// interface as coTemperatureControl3Class, so handlers of that event type attach to both
        /// classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartForcedRefill();
        
        /// <summary>
        /// The method for this step is named WaitForRefillingCompleted, not WaitForForcedRefill as
        /// on TemperatureControl3. Code that handles both classes has to call each one by its own
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WaitForRefillingCompleted([In] int secondsTimeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DewarsAreBusyFilling();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetTimeUntilAutofill();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToRoomTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToNitrogenTemperature();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToConditioningColumn();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToConditioningAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToConditioningColumnAndAutoloader();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Recover();
    }

#if DALDEFEN_ENUMS_REPEATED // these enums stand in IomAutoLoader.cs too; that copy is built
    /// <summary>
    /// Value 0 means a buffer cycle is not allowed, so a default-initialized field reads as
    /// NotAllowed, not as Idle.
    /// </summary>
    public enum enAutoloaderBufferCycleState : int
    {
        enAutoloaderBufferCycleState_NotAllowed = 0, // 0x00000000
        enAutoloaderBufferCycleState_Idle = 1, // 0x00000001
        enAutoloaderBufferCycleState_Running = 2, // 0x00000002
    }

    /// <summary>
    /// Value 0 is NotCompleted, so an out parameter that is never written still reads as
    /// NotCompleted.
    /// </summary>
    public enum enAutoloaderFeatureStatus : int
    {
        enAutoloaderFeatureStatus_NotCompleted = 0, // 0x00000000
        enAutoloaderFeatureStatus_Completed = 1, // 0x00000001
        enAutoloaderFeatureStatus_Busy = 2, // 0x00000002
    }

#endif

    /// <summary>
    /// Slot values run from 1 to 12 for the names enAutoloaderSlot0 to enAutoloaderSlot11. Value 0
    /// is not defined, so default(enAutoloaderSlotInfo) is not a valid slot.
    /// </summary>
    public enum enAutoloaderSlotInfo : int
    {
        enAutoloaderSlot0 = 1, // 0x00000001
        enAutoloaderSlot1 = 2, // 0x00000002
        enAutoloaderSlot2 = 3, // 0x00000003
        enAutoloaderSlot3 = 4, // 0x00000004
        enAutoloaderSlot4 = 5, // 0x00000005
        enAutoloaderSlot5 = 6, // 0x00000006
        enAutoloaderSlot6 = 7, // 0x00000007
        enAutoloaderSlot7 = 8, // 0x00000008
        enAutoloaderSlot8 = 9, // 0x00000009
        enAutoloaderSlot9 = 10, // 0x0000000A
        enAutoloaderSlot10 = 11, // 0x0000000B
        enAutoloaderSlot11 = 12, // 0x0000000C
        /// <summary>
        /// Unknown (100) and Empty (101) are markers placed well above the slot range, not slot
        /// positions. Any loop over slots should stop at 12.
        /// </summary>
        enAutoloaderSlotUnknown = 100, // 0x00000064
        enAutoloaderSlotEmpty = 101, // 0x00000065
    }

#if DALDEFEN_ENUMS_REPEATED // these enums stand in IomAutoLoader.cs too; that copy is built
    /// <summary>
    /// The values from 8 (Initializing) upward are in-progress states. Values 2 to 5 are the online
    /// variants, which differ in whether a cassette is present.
    /// </summary>
    public enum enAutoloaderState : int
    {
        enAutoloaderState_Unknown = 0, // 0x00000000
        enAutoloaderState_Uninitialized = 1, // 0x00000001
        enAutoloaderState_Online = 2, // 0x00000002
        enAutoloaderState_Online_CassetteNotPresent = 3, // 0x00000003
        /// <summary>
        /// This state is separate from value 5 (CassettePresent) even though both have a cassette
        /// docked.
        /// </summary>
        enAutoloaderState_Online_CassettePresent_Restricted_Use = 4, // 0x00000004
        enAutoloaderState_Online_CassettePresent = 5, // 0x00000005
        enAutoloaderState_Service = 6, // 0x00000006
        enAutoloaderState_Error = 7, // 0x00000007
        enAutoloaderState_Initializing = 8, // 0x00000008
        enAutoloaderState_DockingCassette = 9, // 0x00000009
        enAutoloaderState_UndockingCassette = 10, // 0x0000000A
        enAutoloaderState_LoadingCartridge = 11, // 0x0000000B
        enAutoloaderState_UnloadingCartridge = 12, // 0x0000000C
        enAutoloaderState_InventorizingCassette = 13, // 0x0000000D
        enAutoloaderState_PerformingBufferCycle = 14, // 0x0000000E
        enAutoloaderState_TurningVacuumOn = 15, // 0x0000000F
    }

    public enum enAutoloaderVacuumActions : int
    {
        enAutoloaderVacuumActions_Evacuate = 0, // 0x00000000
    }

    public enum enAutoloaderVacuumState : int
    {
        enAutoloaderVacuumState_Off = 0, // 0x00000000
        enAutoloaderVacuumState_On = 1, // 0x00000001
    }

    /// <summary>
    /// Zero is Unknown, so an unset value never reads as Empty or Occupied.
    /// </summary>
    public enum enCassetteSlotState : int
    {
        enCassetteSlotState_Unknown = 0, // 0x00000000
        enCassetteSlotState_Occupied = 1, // 0x00000001
        enCassetteSlotState_Empty = 2, // 0x00000002
        enCassetteSlotState_Error = 3, // 0x00000003
    }

    /// <summary>
    /// These values number the SampleManager operations that have Start/WaitFor pairs. Recover, the
    /// forced refill and vacuum actions have their own enums or none.
    /// </summary>
    public enum enSampleManagerActions : int
    {
        enSampleManagerActions_Initialize = 0, // 0x00000000
        enSampleManagerActions_DockCassette = 1, // 0x00000001
        enSampleManagerActions_UndockCassette = 2, // 0x00000002
        enSampleManagerActions_CassetteInventory = 3, // 0x00000003
        enSampleManagerActions_LoadCartridge = 4, // 0x00000004
        enSampleManagerActions_UnloadCartridge = 5, // 0x00000005
    }

    /// <summary>
    /// Progress codes are grouped into ranges. The cartridge-load steps take 7 to 18 and the
    /// unload-to-slot steps take 19 to 30. The arm, stage and vacuum steps follow from 31.
    /// </summary>
    public enum enStatusDetails : int
    {
        enStatusDetails_NoProgress = 0, // 0x00000000
        enStatusDetails_Initializing = 1, // 0x00000001
        enStatusDetails_Recovering = 2, // 0x00000002
        enStatusDetails_LoadingCassette = 3, // 0x00000003
        enStatusDetails_UnloadingCassette = 4, // 0x00000004
        enStatusDetails_MappingCassetteSlot = 5, // 0x00000005
        enStatusDetails_MappingStageSlot = 6, // 0x00000006
        /// <summary>
        /// LoadingCartridge k has the value k + 6, so LoadingCartridge1 is 7 and LoadingCartridge12
        /// is 18. These names count from 1, while enAutoloaderSlotInfo names count from 0.
        /// </summary>
        enStatusDetails_LoadingCartridge1 = 7, // 0x00000007
        enStatusDetails_LoadingCartridge2 = 8, // 0x00000008
        enStatusDetails_LoadingCartridge3 = 9, // 0x00000009
        enStatusDetails_LoadingCartridge4 = 10, // 0x0000000A
        enStatusDetails_LoadingCartridge5 = 11, // 0x0000000B
        enStatusDetails_LoadingCartridge6 = 12, // 0x0000000C
        enStatusDetails_LoadingCartridge7 = 13, // 0x0000000D
        enStatusDetails_LoadingCartridge8 = 14, // 0x0000000E
        enStatusDetails_LoadingCartridge9 = 15, // 0x0000000F
        enStatusDetails_LoadingCartridge10 = 16, // 0x00000010
        enStatusDetails_LoadingCartridge11 = 17, // 0x00000011
        enStatusDetails_LoadingCartridge12 = 18, // 0x00000012
        /// <summary>
        /// UnloadingCartridgeToSlot k has the value k + 18, so ToSlot1 is 19 and ToSlot12 is 30.
        /// </summary>
        enStatusDetails_UnloadingCartridgeToSlot1 = 19, // 0x00000013
        enStatusDetails_UnloadingCartridgeToSlot2 = 20, // 0x00000014
        enStatusDetails_UnloadingCartridgeToSlot3 = 21, // 0x00000015
        enStatusDetails_UnloadingCartridgeToSlot4 = 22, // 0x00000016
        enStatusDetails_UnloadingCartridgeToSlot5 = 23, // 0x00000017
        enStatusDetails_UnloadingCartridgeToSlot6 = 24, // 0x00000018
        enStatusDetails_UnloadingCartridgeToSlot7 = 25, // 0x00000019
        enStatusDetails_UnloadingCartridgeToSlot8 = 26, // 0x0000001A
        enStatusDetails_UnloadingCartridgeToSlot9 = 27, // 0x0000001B
        enStatusDetails_UnloadingCartridgeToSlot10 = 28, // 0x0000001C
        enStatusDetails_UnloadingCartridgeToSlot11 = 29, // 0x0000001D
        enStatusDetails_UnloadingCartridgeToSlot12 = 30, // 0x0000001E
        enStatusDetails_VentingAutoLoader = 31, // 0x0000001F
        enStatusDetails_WaitingForMediumVacuum = 32, // 0x00000020
        enStatusDetails_WaitingForHighVacuum = 33, // 0x00000021
        enStatusDetails_EndAccessCapsule = 34, // 0x00000022
        enStatusDetails_EndAccessOctagon = 35, // 0x00000023
        enStatusDetails_MovingCassetteArmToDocker = 36, // 0x00000024
        enStatusDetails_MovingCassetteArmToNanoCab = 37, // 0x00000025
        enStatusDetails_MovingCassetteArmToParkPosition = 38, // 0x00000026
        enStatusDetails_MovingCartridgeArmToCassette = 39, // 0x00000027
        enStatusDetails_MovingCartridgeArmToDetectionPosition = 40, // 0x00000028
        enStatusDetails_MovingCartridgeArmToStage = 41, // 0x00000029
        enStatusDetails_MovingCartridgeArmToParkPosition = 42, // 0x0000002A
        enStatusDetails_MovingStageToPreExchangePosition = 43, // 0x0000002B
        enStatusDetails_MovingStageToPostExchangePosition = 44, // 0x0000002C
        enStatusDetails_CheckingCartridgeSensor = 45, // 0x0000002D
        enStatusDetails_CleaningCartridgeSensor = 46, // 0x0000002E
        enStatusDetails_MappingStage = 47, // 0x0000002F
    }

    public enum enTemperatureControlActions : int
    {
        enTemperatureControlActions_ForcedRefill = 0, // 0x00000000
    }

    /// <summary>
    /// There is no member with value 0, so default(enTemperatureStateID) does not match any named
    /// state.
    /// </summary>
    public enum enTemperatureStateID : int
    {
        enTemperatureStateID_Busy = 1, // 0x00000001
        enTemperatureStateID_Uninitialized = 2, // 0x00000002
        enTemperatureStateID_Service = 3, // 0x00000003
        enTemperatureStateID_ConditioningColumn = 4, // 0x00000004
        enTemperatureStateID_ConditioningAutoloader = 5, // 0x00000005
        enTemperatureStateID_ConditioningColumnAndAutoloader = 6, // 0x00000006
        /// <summary>
        /// Values 7 to 10 describe the combined state of column and autoloader, cold or warm.
        /// Values 4 to 6 are the conditioning states the GoToConditioning* calls refer to.
        /// </summary>
        enTemperatureStateID_AllNitrogen = 7, // 0x00000007
        enTemperatureStateID_AllRoomTemperature = 8, // 0x00000008
        enTemperatureStateID_AutoloaderWarm_ColumnCold = 9, // 0x00000009
        enTemperatureStateID_AutoloaderCold_ColumnWarm = 10, // 0x0000000A
    }
#endif
}
