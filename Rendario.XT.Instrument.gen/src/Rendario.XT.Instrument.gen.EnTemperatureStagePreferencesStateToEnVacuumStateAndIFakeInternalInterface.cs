/*
 * Declares the integer-valued states, modes, types and event identifiers for temperature-stage,
 * touch-alarm, object-transfer, user-data and vacuum code, plus one COM interface imported by its
 * GUID. The enums hold no logic, and each member's explicit number fixes its value whatever its
 * position in the declaration. Several enums start at 1, so a zero-initialized variable of those
 * types holds no named member. The interface declares nineteen parameterless void methods, and the
 * COM object's vtable is reached through them in declaration order.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;




    /// <summary>
    /// Undefined is 5, not 0, so a default or zero-initialized value of this type reads as the
    /// Temperature member. Code that needs an unset marker must assign Undefined explicitly.
    /// </summary>
    public enum enTemperatureStagePreferencesState {

        enTemperatureStagePreferenceTemperature = 0,

        enTemperatureStagePreferencePower = 1,

        enTemperatureStagePreferencePulse = 2,

        enTemperatureStagePreferenceVoltage = 3,

        enTemperatureStagePreferenceProfile = 4,

        enTemperatureStagePreferenceUndefined = 5,
    }




    /// <summary>
    /// Stopped is 0, so a recorder state that was never assigned reads as stopped rather than
    /// running or waiting.
    /// </summary>
    public enum enTemperatureStageRecordingRecorderState {

        enTemperatureStageRecordingRecorderStateStopped = 0,

        enTemperatureStageRecordingRecorderStateRunning = 1,

        enTemperatureStageRecordingRecorderStateWaitingForHeatingStart = 2,
    }




    public enum enTemperatureStageRecordingType {

        enTemperatureStageRecordingTypeTemperature = 0,

        enTemperatureStageRecordingTypeTemperatureAtSensor = 1,

        enTemperatureStageRecordingTypeResistance = 2,

        enTemperatureStageRecordingTypePower = 3,

        enTemperatureStageRecordingTypeOutputVoltage = 4,

        enTemperatureStageRecordingTypePressure = 5,

        enTemperatureStageRecordingTypeHumidity = 6,
    }



    /// <summary>
    /// Unknown is 0, so a newly created field of this type reads as Unknown until a real state is
    /// assigned.
    /// </summary>
    public enum enTemperatureStageState {




        enTemperatureStageUnknown = 0,


        enTemperatureStageOn = 1,


        enTemperatureStageOff = 2,


        enTemperatureStageError = 3,
    }



    public enum enTiltXCorrectionEvents {

        /// <summary>
        /// The only member is fixed at hexadecimal 0x390, which is 912 in decimal, rather than
        /// starting at 0 or 1 like the other event enums here.
        /// </summary>
        enTiltXCorrectionEvents_TiltXCorrectionParamsChanged = 0x390,
    }




    public enum enTouchAlarmState {


        /// <summary>
        /// Zero means no alarm and is the default. Each nonzero value names exactly one source, so
        /// this type records a single cause, not a combination of flags.
        /// </summary>
        enTouchAlarmStateNoTouchAlarm = 0,

        enTouchAlarmStateTouchAlarmCausedByBulkStage = 1,

        enTouchAlarmStateTouchAlarmCausedByManipulator = 2,

        enTouchAlarmStateTouchAlarmCausedByMGIS = 3,

        enTouchAlarmStateTouchAlarmCausedByGIS = 4,

        enTouchAlarmStateTouchAlarmCausedByBIPS = 5,

    }




    public enum enTouchAlarmStateEventIDs {

        event_ITouchAlarmState_Changed = 0,
    }





    /// <summary>
    /// Unknown is 0 and is the default. The four error conditions sit together at 5 through 8,
    /// after Absent at 4.
    /// </summary>
    public enum enTransferObjectPresence {

        enPresence_Unknown = 0,

        enPresence_Present = 1,

        enPresence_HolderWithWafer = 2,

        enPresence_HolderWithNoWafer = 3,

        enPresence_Absent = 4,

        enPresence_ErrLost = 5,

        enPresence_ErrHolderPresentButWaferLost = 6,

        enPresence_ErrHolderIllPlaced = 7,

        enPresence_ErrHolderPresentButWaferNotClamped = 8,

    }



    public enum enUserDataEvents {

        event_OnUserDataChanged = 1,

        event_OnUserDataInvalid = 2,
    }


    /// <summary>
    /// Numbering starts at 1, so default value 0 is not a named member. The bake-out, clean-connect
    /// flush, event-ID, compartment, gas and purge-gas enums below follow the same rule.
    /// </summary>
    public enum enVacuumAutoFloodMode {

        enVacuumAutoFloodModeNone = 1,

        enVacuumAutoFloodModeAuto = 2,

        enVacuumAutoFloodModeCustom = 3,
    }




    public enum enVacuumBakeOutMode {

        enVacuumBakeOutModeAlways = 1,

        enVacuumBakeOutModeAutomatic = 2,

        enVacuumBakeOutModeNever = 3,
    }




    /// <summary>
    /// Automatic is 0, so an unassigned value of this type behaves as the automatic choice, not as
    /// either forced heater option.
    /// </summary>
    public enum enVacuumBakeOut_EColumnHeaterBehavior {

        enVacuumBakeOut_EColumnHeaterBehavior_Automatic = 0,

        enVacuumBakeOut_EColumnHeaterBehavior_ForceECBHOnly = 1,

        enVacuumBakeOut_EColumnHeaterBehavior_ForceBothHeaters = 2,
    }




    /// <summary>
    /// Automatic is 0 and is therefore the default. Only the two nonzero members force the valve
    /// closed or open.
    /// </summary>
    public enum enVacuumBakeOut_GIVBehavior {

        enVacuumBakeOut_GIVBehavior_Automatic = 0,

        enVacuumBakeOut_GIVBehavior_ForceClose = 1,

        enVacuumBakeOut_GIVBehavior_ForceOpen = 2,
    }


    public enum enVacuumCleanConnectFlushMode {

        enVacuumCleanConnectFlushModeNone = 1,

        enVacuumCleanConnectFlushModeAuto = 2,

        enVacuumCleanConnectFlushModeCustom = 3,
    }




    public enum enVacuumCompartmentEventIDs {

        event_VacuumCompartmentOnStateChanged = 1,
    }




    /// <summary>
    /// The states run from 1 to 10, and PumpedForWaferExchange is appended last rather than placed
    /// beside Pumped, so numeric order does not group related states.
    /// </summary>
    public enum enVacuumCompartmentState {

        enVacuumCompartmentStateUnknown = 1,

        enVacuumCompartmentStatePumping = 2,

        enVacuumCompartmentStatePumped = 3,

        enVacuumCompartmentStateVenting = 4,

        enVacuumCompartmentStateVented = 5,

        enVacuumCompartmentStateError = 6,

        enVacuumCompartmentStatePlasmaCleaning = 7,

        enVacuumCompartmentStateBaking = 8,

        enVacuumCompartmentStateBusyUnknown = 9,

        enVacuumCompartmentStatePumpedForWaferExchange = 10,

    }




    public enum enVacuumCompartmentType {

        enVacuumCompartmentTypeUnControllable = 1,
        
        enVacuumCompartmentTypeControllable = 2,
        
        enVacuumCompartmentTypeChamber = 3,
        
        enVacuumCompartmentTypeEsemChamber = 4,
    }




    /// <summary>
    /// None is 0, so a default request value asks for no change in either direction.
    /// </summary>
    public enum enVacuumEBVRequestType {

        enVacuumEBVRequestTypeNone = 0,

        enVacuumEBVRequestTypeOpenToESEM = 1,

        enVacuumEBVRequestTypeCloseToHiVac = 2,
    }


    public enum enVacuumEventIDs {

        event_VacuumOnStateChanged = 1,
    }




    public enum enVacuumGasType {

        enVacuumGasTypeUnknown = 1,

        enVacuumGasTypeAux = 2, //aux gas

        enVacuumGasTypeWet = 3,

        enVacuumGasTypeArgon = 4,

    }




    /// <summary>
    /// Unknown is 0 and is the default. The high, charge-neutralization, environmental and
    /// environmental-cell modes take 1 through 4.
    /// </summary>
    public enum enVacuumMode {

        enVacuumModeUnknown = 0,

        enVacuumModeHigh = 1,

        enVacuumModeChargeNeutralization = 2,

        enVacuumModeEnvironmental = 3,

        enVacuumModeEnvironmentalCell = 4,
    }




    public enum enVacuumPLAFamily {


        /// <summary>
        /// None is 0 and is the default. The two sized families are 1 and 2.
        /// </summary>
        enVacuumPLAFamilyNone = 0,


        enVacuumPLAFamily500um = 1,


        enVacuumPLAFamily1000um = 2,

    }



    public enum enVacuumPLAType {


        enVacuumPLATypeUnknown = 0,

        enVacuumPLATypeNoAccessory = 1,

        enVacuumPLATypeESDCone = 2,

        enVacuumPLATypeXRayCone = 3,

        enVacuumPLATypeGAD = 4,

        enVacuumPLATypeHotCone = 5,

        /// <summary>
        /// The 300, 500 and 1000 members take 6, 7 and 8, and the 800 member takes 9. Numeric order
        /// therefore does not follow the size in the name, and comparing values with less-than or
        /// greater-than does not rank them by size.
        /// </summary>
        enVacuumPLAType300 = 6,
        enVacuumPLAType500 = 7,
        enVacuumPLAType1000 = 8,

        enVacuumPLAType800 = 9,

        enVacuumPLATypeCRD = 10,

        enVacuumPLATypeLVD = 11,

        enVacuumPLATypeCRD2 = 12,

        enVacuumPLATypeBSE = 13,

        enVacuumPLATypeGAD2 = 14,

        enVacuumPLATypeVsGAD = 15,

        enVacuumPLATypeLmGAD = 16,

        enVacuumPLATypeLmGAD2 = 17,

        enVacuumPLATypeFilterRing = 18,

        enVacuumPLATypeLmDBS = 19,

        enVacuumPLATypeLmDBS2 = 20,

    }




    public enum enVacuumPurgeGasType {

        enVacuumPurgeGasTypeUnknown = 1,

        enVacuumPurgeGasTypeAir = 2,

        enVacuumPurgeGasTypeAux = 3,
    }




    public enum enVacuumState {

        enVacuumUnknown = 0,

        enVacuumError = 1,

        enVacuumPumping = 2,

        enVacuumVenting = 3,

        enVacuumReady = 4,

        enVacuumSystemVented = 5,
    }



    /// <summary>
    /// ComImport with this GUID makes the runtime obtain the interface from a COM object by
    /// querying for that identifier. InterfaceIsIUnknown lays its methods out directly after the
    /// three IUnknown slots, with no IDispatch, so each method is bound to a vtable slot by its
    /// position.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("AE9BB039-9F0C-43B3-91C7-4D0A7598DAC7")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibTypeAttribute(((short)(256)))]
    public interface iFakeInternalInterface {

        /// <summary>
        /// Every method is called through its vtable slot with no arguments and no return value.
        /// Inserting, removing or reordering any declaration shifts every later slot, and calls
        /// would then reach the wrong native function.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Diameter();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enabled();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void x();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void y();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void z();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void t();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void r();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void b();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Gis();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void stage();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Settings();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Mode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Detectors();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Value();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Allowed();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void nEventID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Number();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Status();

        /// <summary>
        /// This is the last slot. Adding a method after it leaves every existing slot where it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ID();
    }
}
