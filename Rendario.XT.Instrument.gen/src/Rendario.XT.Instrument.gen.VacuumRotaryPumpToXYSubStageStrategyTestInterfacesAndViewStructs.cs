/*
 * Declares the COM interop surface that managed code uses to read vacuum hardware state and to
 * drive state-control test hooks. The enums carry state, event, mode and feature codes that cross
 * the COM boundary as plain integers, so each numeric value must stay equal to what the COM side
 * uses. The ComImport classes have no managed bodies: the runtime creates the COM object
 * registered under each Guid and routes every extern call to it, while ComSourceInterfaces exposes
 * that object's event interface as .NET events. The test interfaces share one four-call shape per
 * enum, and the two structs hold x/y pairs of doubles laid out for native code.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // *****************************************************************
    // VACUUM ROTARY PUMP ENTRIES
    // *****************************************************************
    public enum VacuumRotaryPumpState
    {
        /// <summary>
        /// ERROR is 0, so default(VacuumRotaryPumpState) or a zero-filled field reads as ERROR, not
        /// as UNKNOWN.
        /// </summary>
        VacuumRotaryPump_STATE_ERROR = 0,
        VacuumRotaryPump_STATE_UNKNOWN = 1,
        VacuumRotaryPump_STATE_STOPPED = 2,
        VacuumRotaryPump_STATE_RUNNING = 3,
        /// <summary>
        /// The values follow no lifecycle order: STARTING (4) sorts after RUNNING (3), so test
        /// states with == rather than with &lt; or &gt;.
        /// </summary>
        VacuumRotaryPump_STATE_STARTING = 4,
    }

    /// <summary>
    /// Event codes run from 0 in declaration order and travel as ints, so a new member has to be
    /// appended to keep the existing codes.
    /// </summary>
    public enum VacuumRotaryPumpEvents
    {
        evVacuumRotaryPump_StateChanged = 0,
        evVacuumRotaryPump_SpeedModeChanged = 1,
    }

    /// <summary>
    /// Values are fixed at 0 to 2 to match the integer that the COM side writes into GetSpeedMode's
    /// out parameter plMode.
    /// </summary>
    public enum VacuumRotaryPumpSpeedMode
    {
        VacuumRotaryPumpMode_NORMAL = 0,
        VacuumRotaryPumpMode_BOOST = 1,
        VacuumRotaryPumpMode_IDLE = 2,
    }

    /// <summary>
    /// UNKNOWN is 0, so a default value is UNKNOWN; GetPumpType returns one of these codes, while
    /// GetPumpTypeName returns a separate BSTR string.
    /// </summary>
    public enum VacuumRotaryPumpType
    {
        VacuumRotaryPumpType_UNKNOWN = 0,
        VacuumRotaryPumpType_SIMPLE = 1,
        VacuumRotaryPumpType_MULTIMODE = 2,
    }

    [Guid("B8E7FD44-FB2C-45F6-A9F1-AC24D15ED744")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumRotaryPumpEvents))]
    [ComImport]
    public partial class VacuumRotaryPumpClass : VacuumRotaryPump, IVacuumRotaryPump, IVacuumRotaryPumpEvents_Event
    {
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="void" />
        //
        //       <parameter name="pState" type="out Rendario.XT.Instrument.gen.VacuumRotaryPumpState" />
        //     </parameters>
        public extern virtual void GetState(out VacuumRotaryPumpState pState);

        //
        // Summary:
        //     <parameters>
        //
        //       <return type="void" />
        //
        //       <parameter name="plMode" type="out Rendario.XT.Instrument.gen.VacuumRotaryPumpSpeedMode" />
        //     </parameters>
        public extern virtual void GetSpeedMode(out VacuumRotaryPumpSpeedMode plMode);

        //
        // Summary:
        //     <parameters>
        //
        //       <return type="void" />
        //
        //       <parameter name="penType" type="out Rendario.XT.Instrument.gen.VacuumRotaryPumpType" />
        //     </parameters>
        public extern virtual void GetPumpType(out VacuumRotaryPumpType penType);

        //
        // Summary:
        //     <parameters>
        //
        //       <return type="void" />
        //
        //       <parameter name="pbsName" type="out System.String" />
        //     </parameters>
        public extern virtual void GetPumpTypeName([MarshalAs(UnmanagedType.BStr)] out string pbsName);

        //
        // Summary:
        //     <parameters>
        //
        //       <return type="Rendario.XT.Instrument.gen.VacuumDeviceColor" />
        //     </parameters>
        public extern virtual VacuumDeviceColor GetDeviceColor();
    }

    // Wafer status
    // Presence of wafer in the chuck and if connected
    public enum WaferSamplePresent
    {
        /// <summary>
        /// Zero is WaferPresenceUnknown, so a default WaferSamplePresent makes no claim either way
        /// about a wafer.
        /// </summary>
        WaferPresenceUnknown = 0,
        WaferPresentClamped = 1,
        WaferPresentUnclamped = 2,
        WaferTransparentClamped = 3,
        /// <summary>
        /// Presence is split over several members (1 to 3 present in some form, 4 absent), so a
        /// single equality test misses cases; for example, value == WaferPresentClamped is false
        /// for WaferTransparentClamped (3).
        /// </summary>
        WaferKnownAbsent = 4,
    }

    // *****************************************************************
    // VACUUM MONITORS ENTRIES
    // - Vacuum Sensor On/Off
    // - Identical To VacuumValve Minus Freeze Function
    // *****************************************************************
    public enum VacuumSensorOnOffState
    {
        /// <summary>
        /// Unlike the rotary pump and valve enums, the failure codes here are negative (-2 and -1),
        /// so default(VacuumSensorOnOffState) is OFF (0), not UNKNOWN.
        /// </summary>
        VacuumSensorOnOff_STATE_ERROR = -2,
        VacuumSensorOnOff_STATE_UNKNOWN = -1,
        VacuumSensorOnOff_STATE_OFF = 0,
        /// <summary>
        /// ON is the only positive value, so value &gt; 0 and value == ON agree for this enum, but
        /// value &gt;= 0 also matches OFF.
        /// </summary>
        VacuumSensorOnOff_STATE_ON = 1,
    }

    /// <summary>
    /// Only one event code exists, and it is 0.
    /// </summary>
    public enum VacuumSensorOnOffEvents
    {
        evVacuumSensorOnOff_StateChanged = 0,
    }

    [Guid("6CCA1957-3211-4C7C-9BAC-1023246C1E85")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumSensorOnOffEvents))]
    public partial class VacuumSensorOnOffClass : VacuumSensorOnOff, IVacuumSensorOnOff, IVacuumSensorOnOffEvents_Event
    {
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="void" />
        //
        //       <parameter name="pState" type="out Rendario.XT.Instrument.gen.VacuumSensorOnOffState" />
        //     </parameters>
        public extern virtual void GetState(out VacuumSensorOnOffState pState);

        //
        // Summary:
        //     <parameters>
        //
        //       <return type="Rendario.XT.Instrument.gen.VacuumDeviceColor" />
        //     </parameters>
        public extern virtual VacuumDeviceColor GetDeviceColor();
    }

    /// <summary>
    /// These are plain codes, not bit flags: StandByMode (3) equals SpeedReady | Fan (1 | 2), so
    /// OR-ing members yields another member. Numbering also starts at 1, so
    /// default(VacuumTurboFeatures) is 0 and names no feature.
    /// </summary>
    public enum VacuumTurboFeatures
    {
        VacuumTurboFeatures_SpeedReady = 1,
        VacuumTurboFeatures_Fan = 2,
        VacuumTurboFeatures_StandByMode = 3,
        VacuumTurboFeatures_ErrorSignal = 4,
    }

    /// <summary>
    /// Codes run from 0 to 4 in declaration order and must match the COM side's integers, so
    /// reordering these members changes which event each code means.
    /// </summary>
    public enum VacuumTurboPumpEvents
    {
        evVacuumTurboPump_StateChanged = 0,
        evVacuumTurboPump_SpeedReadySignalChanged = 1,
        evVacuumTurboPump_SpeedPercentageChanged = 2,
        evVacuumTurboPump_StandbyModeChanged = 3,
        evVacuumTurboPump_FanStateModeChanged = 4,
    }

    /// <summary>
    /// ERROR is -1 and UNKNOWN is 2, above ON (1), so a test such as state &gt; OFF is also true
    /// for UNKNOWN; use == ON to detect the on state.
    /// </summary>
    public enum VacuumTurboPumpState
    {
        VacuumTurboPump_STATE_ERROR = -1,
        VacuumTurboPump_STATE_OFF = 0,
        VacuumTurboPump_STATE_ON = 1,
        VacuumTurboPump_STATE_UNKNOWN = 2,
    }

    [Guid("312B64CE-B24C-4ADB-B84A-F3B12B5BED9F")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumTurboPumpEvents))]
    public partial class VacuumTurboPumpClass : VacuumTurboPump, IVacuumTurboPump, IVacuumTurboPumpEvents_Event
    {
        /// <summary>
        /// Like the other getters in this class except GetDeviceColor, the result comes back
        /// through an out parameter instead of a return value.
        /// </summary>
        public extern virtual void GetState(out VacuumTurboPumpState pState);

        /// <summary>
        /// The speed arrives as a plain int; the managed side applies no range check to it.
        /// </summary>
        public extern virtual void GetSpeedPercentage(out int plSpdPercentage);

        /// <summary>
        /// A bool is returned through an out parameter; read it only after the call returns without
        /// throwing.
        /// </summary>
        public extern virtual void GetStandByMode(out bool pbStandBy);

        public extern virtual void GetFanIsOn(out bool pbFan);

        /// <summary>
        /// A separate bool getter that is independent of GetState; a caller that needs both values
        /// makes two COM calls.
        /// </summary>
        public extern virtual void GetSpeedReady(out bool pbSpdReady);

        /// <summary>
        /// aFeature goes in and the answer comes back in pbHas; because the enum has no zero
        /// member, pass a named feature rather than a default value.
        /// </summary>
        public extern virtual void HasFeature([In] VacuumTurboFeatures aFeature, out bool pbHas);

        /// <summary>
        /// This is the only method in the class that returns its value directly rather than through
        /// an out parameter.
        /// </summary>
        public extern virtual VacuumDeviceColor GetDeviceColor();
    }

    /// <summary>
    /// Code 1 reports a change in the value that GetIsFreezed returns, and code 0 reports a change
    /// in GetState.
    /// </summary>
    public enum VacuumValveEvents
    {
        evVacuumValve_StateChanged = 0,
        evVacuumValve_FreezedStateChanged = 1,
    }

    /// <summary>
    /// ERROR 0 and UNKNOWN 1 follow the rotary pump pattern, then CLOSED 2 and OPENED 3, then
    /// OPENING 4 and CLOSING 5; a range test like state &gt;= OPENED would also match both moving
    /// states.
    /// </summary>
    public enum VacuumValveState
    {
        VacuumValve_STATE_ERROR = 0,
        VacuumValve_STATE_UNKNOWN = 1,
        VacuumValve_STATE_CLOSED = 2,
        VacuumValve_STATE_OPENED = 3,
        VacuumValve_STATE_OPENING = 4,
        VacuumValve_STATE_CLOSING = 5,
    }

    [Guid("70AD3707-8DBB-46AD-8698-FB11599F1E07")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumValveEvents))]
    public partial class VacuumValveClass : VacuumValve, IVacuumValve, IVacuumValveEvents_Event
    {
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="void" />
        //
        //       <parameter name="pState" type="out Rendario.XT.Instrument.gen.VacuumValveState" />
        //     </parameters>
        public extern virtual void GetState(out VacuumValveState pState);

        //
        // Summary:
        //     <parameters>
        //
        //       <return type="void" />
        //
        //       <parameter name="pbFreezed" type="out System.Boolean" />
        //     </parameters>
        public extern virtual void GetIsFreezed(out bool pbFreezed);

        //
        // Summary:
        //     <parameters>
        //
        //       <return type="Rendario.XT.Instrument.gen.VacuumDeviceColor" />
        //     </parameters>
        public extern virtual VacuumDeviceColor GetDeviceColor();
    }

    /// <summary>
    /// No values are given, so C# numbers the members 0, 1 and 2 in declaration order; inserting a
    /// member before FineMove would shift FineMove from 2 to 3 and change the meaning of any stored
    /// integer.
    /// </summary>
    public enum XYSubStageStrategy
    {
        XYSubStage_ConventionalMove,
        XYSubStage_CoarseMove,
        XYSubStage_FineMove
    }

    /// <summary>
    /// Each interface below is IUnknown-based, so the runtime calls its methods by vtable slot in
    /// declaration order; reordering SetValue, StateName, SetStateByName or SetStateAllowed would
    /// invoke the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("28C07D56-E71C-4035-B086-AE1BDEBD2551")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IElectronBeamBeamModeControlTest
    {
        /// <summary>
        /// The four calls cover one enum by value (SetValue, SetStateAllowed) and by text
        /// (StateName maps a value to a BSTR name, and SetStateByName takes a name).
        /// </summary>
        void SetValue([In] enEBeamMode State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enEBeamMode" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enEBeamMode State);
        /// <summary>
        /// Name is marshaled as a BSTR, so a managed string is copied into a COM string for the
        /// call.
        /// </summary>
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Allowed is passed with one State at a time, so enabling or disabling several values
        /// takes one call per value.
        /// </summary>
        void SetStateAllowed([In] enEBeamMode State, [In] bool Allowed);
    }
    /// <summary>
    /// This has the same four-slot layout as the beam-mode interface but is typed to enELensMode,
    /// so the two interfaces are not interchangeable despite their matching method names.
    /// </summary>
    [ComImport]
    [Guid("B98A74A0-54EC-4454-B3E6-9B8560A474E5")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IElectronBeamLensModeControlTest
    {
        void SetValue([In] enELensMode State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enELensMode" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enELensMode State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enELensMode State, [In] bool Allowed);
    }
    /// <summary>
    /// Each interface is bound to its own Guid; the Guid selects the COM interface that
    /// QueryInterface requests, so two interfaces must not share one.
    /// </summary>
    [ComImport]
    [Guid("2C847218-CA1C-4EDF-87FF-44C95B15CF94")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _ISidewinderLensModeControlTest
    {
        void SetValue([In] enSidewinderLensMode State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enSidewinderLensMode" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enSidewinderLensMode State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enSidewinderLensMode State, [In] bool Allowed);
    }
    /// <summary>
    /// The same pattern applies, with enFibGunControlState as the state type for all four methods.
    /// </summary>
    [ComImport]
    [Guid("D927C2CC-B1DF-45D7-84A6-2350AFF92FB3")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IFibGunControlStateControlTest
    {
        void SetValue([In] enFibGunControlState State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enFibGunControlState" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enFibGunControlState State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enFibGunControlState State, [In] bool Allowed);
    }
    /// <summary>
    /// This layout matches every other test interface; only the enum type and the Guid change.
    /// </summary>
    [ComImport]
    [Guid("C0E52D8D-BF1E-45E4-A206-8E93E95EEB5C")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IGISHeaterStateControlTest
    {
        void SetValue([In] enGISHeaterState State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enGISHeaterState" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enGISHeaterState State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enGISHeaterState State, [In] bool Allowed);
    }
    /// <summary>
    /// StateName returns a BSTR that is marshaled back as a managed string.
    /// </summary>
    [ComImport]
    [Guid("602E5979-BE5A-4FC4-968C-A46A0DB01E28")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IGISNeedleStateControlTest
    {
        void SetValue([In] enGISNeedleState State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enGISNeedleState" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enGISNeedleState State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enGISNeedleState State, [In] bool Allowed);
    }
    /// <summary>
    /// This follows the same shape, with enLevelingState as the state type for every slot.
    /// </summary>
    [ComImport]
    [Guid("06CFFF20-B697-4196-961D-8100AF2C69A7")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _ILevelingStateControlTest
    {
        void SetValue([In] enLevelingState State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enLevelingState" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enLevelingState State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enLevelingState State, [In] bool Allowed);
    }
    /// <summary>
    /// The enum used here is enSpecimenShapeType, which differs from the State suffix that most of
    /// its sibling interfaces use in their enum names.
    /// </summary>
    [ComImport]
    [Guid("9DB1C6D6-50A2-4B1B-8CF1-C3342394C224")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _ISpecimenShapeStateControlTest
    {
        void SetValue([In] enSpecimenShapeType State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enSpecimenShapeType" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enSpecimenShapeType State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enSpecimenShapeType State, [In] bool Allowed);
    }
    /// <summary>
    /// This interface and the two after it take three different bake-out enums, so a value from one
    /// cannot be passed to another without a cast.
    /// </summary>
    [ComImport]
    [Guid("893BB757-08BF-415F-9AAD-98E1B6597700")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IVacuumBakeOutTest
    {
        void SetValue([In] enVacuumBakeOut_GIVBehavior State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enVacuumBakeOut_GIVBehavior" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enVacuumBakeOut_GIVBehavior State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enVacuumBakeOut_GIVBehavior State, [In] bool Allowed);
    }
    /// <summary>
    /// Only the enum type and the Guid set this interface apart from _IVacuumBakeOutTest.
    /// </summary>
    [ComImport]
    [Guid("921BFD95-4F62-49E0-BDA9-38789389D9CE")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IVacuumBakeOutEColumnHeaterTest
    {
        void SetValue([In] enVacuumBakeOut_EColumnHeaterBehavior State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enVacuumBakeOut_EColumnHeaterBehavior" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enVacuumBakeOut_EColumnHeaterBehavior State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enVacuumBakeOut_EColumnHeaterBehavior State, [In] bool Allowed);
    }
    /// <summary>
    /// enVacuumBakeOutMode is the state type for all four methods of this interface.
    /// </summary>
    [ComImport]
    [Guid("7051D479-2156-487C-BE4E-B3745DEF3AA7")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IVacuumBakeOutModeTest
    {
        void SetValue([In] enVacuumBakeOutMode State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enVacuumBakeOutMode" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enVacuumBakeOutMode State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enVacuumBakeOutMode State, [In] bool Allowed);
    }
    /// <summary>
    /// The same four methods are declared in the same vtable order, typed to enVacuumAutoFloodMode.
    /// </summary>
    [ComImport]
    [Guid("96400058-D18C-4CAF-AF8C-E3A26D231AD1")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IVacuumAutoFloodModeTest
    {
        void SetValue([In] enVacuumAutoFloodMode State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enVacuumAutoFloodMode" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enVacuumAutoFloodMode State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enVacuumAutoFloodMode State, [In] bool Allowed);
    }
    /// <summary>
    /// StateName and SetStateByName work with the same BSTR name form as in the other test
    /// interfaces.
    /// </summary>
    [ComImport]
    [Guid("F366F5DC-74CA-46AF-9FC8-6F9A67013998")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IVacuumGasTypeTest
    {
        void SetValue([In] enVacuumGasType State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enVacuumGasType" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enVacuumGasType State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enVacuumGasType State, [In] bool Allowed);
    }
    /// <summary>
    /// The state type here is enVacuumEBVRequestType, used by all four methods.
    /// </summary>
    [ComImport]
    [Guid("798D8D25-A8CC-4A6C-9DAE-FF9F8F56F2B6")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IVacuumEBVRequestStateControlTest
    {
        void SetValue([In] enVacuumEBVRequestType State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enVacuumEBVRequestType" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enVacuumEBVRequestType State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enVacuumEBVRequestType State, [In] bool Allowed);
    }
    /// <summary>
    /// This is the last test interface, typed to enVacuumMode; it keeps the same slot order as the
    /// others.
    /// </summary>
    [ComImport]
    [Guid("24F5E225-91EE-4030-BC0A-16B1074C40D8")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IVacuumModeTest
    {
        void SetValue([In] enVacuumMode State);
        //
        // Summary:
        //     <parameters>
        //
        //       <return type="System.String" />
        //
        //       <parameter name="State" type="Rendario.XT.Instrument.gen.enVacuumMode" />
        //     </parameters>
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateName([In] enVacuumMode State);
        void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        void SetStateAllowed([In] enVacuumMode State, [In] bool Allowed);
    }

    /// <summary>
    /// Sequential layout with Pack = 8 puts x at offset 0 and y at offset 8, for 16 bytes in all,
    /// so native code reads the fields in declaration order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct ViewPosition
    {
        /// <summary>
        /// Swapping this field with y would swap the coordinates that native code sees.
        /// </summary>
        public double x;

        public double y;
    }

    /// <summary>
    /// This has the same 16-byte layout as ViewPosition but is a distinct type, so a position
    /// cannot be passed where a track vector is expected without copying x and y.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct ViewTrackVector
    {
        /// <summary>
        /// As in ViewPosition, x must stay first for the native layout to hold.
        /// </summary>
        public double x;

        public double y;
    }
}
