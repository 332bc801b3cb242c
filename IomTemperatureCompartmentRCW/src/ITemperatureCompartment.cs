/*
 * Declares the managed bindings through which .NET code calls a native COM temperature
 * compartment. It covers a cryo cycle action, an action that reaches a given temperature, dewar
 * readings, single temperature measurements with a collection of them, and the event interfaces,
 * delegates and enums they exchange. A caller casts a runtime-callable wrapper to one of these
 * interfaces. That cast makes the runtime query for the interface's GUID, and every later call
 * goes through the native vtable. The enums carry the integer values that both sides read and
 * write.
 */
namespace IomTemperatureCompartmentRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members map to IUnknown vtable slots in declaration order, and a ComImport interface gets no
    /// slots from its base, so every action member is listed here. Reordering, inserting or
    /// removing one shifts the later slots and calls the wrong native method. Because PreserveSig
    /// is not set, a failing HRESULT surfaces as an exception and the return value comes from the
    /// native out parameter.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("8B983C66-546E-4CDC-A254-F964678C4DE2"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface ICryoCycleAction2 : IControlActionBase2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentActionPhase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        CurrentPhaseInfo GetCurrentActionPhaseInfo();
        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string and releases the native one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetCurrentProgressDescription();
        [MethodImpl(MethodImplOptions.InternalCall)]
        AvailabilityStatusInfo IsAvailable();
        /// <summary>
        /// This slot exists only on the cryo action, which is one reason its layout differs from
        /// IGoToSpecificTemperatureAction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsDurationConfigurable();
        /// <summary>
        /// Start takes an int here, while the temperature action's Start takes a double. As the
        /// last slot, it must stay after every member above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start([In] int time);
    }

    /// <summary>
    /// Callbacks that a listener on a cryo cycle action receives. A managed sink implementing this
    /// interface must keep this member order so the native side reaches the intended method.
    /// </summary>
    [Guid("66BE473C-993D-44EF-A82E-9DDB64E24ACD"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface ICryoCycleActionEvents : IControlActionBaseEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionCompleted([In] ActionResultInfo result);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionPhaseChanged([In] CurrentPhaseInfo phaseInfo);
        /// <summary>
        /// The incoming BSTR is marshaled into a managed string before the sink sees it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CurrentProgressDescriptionChanged([In, MarshalAs(UnmanagedType.BStr)] string desc);
        /// <summary>
        /// The value arrives as a plain int under the parameter name seconds; no conversion is
        /// applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EstimatedRemainingTimeReestimated([In] int seconds);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AvailabilityChanged([In] AvailabilityStatusInfo available);
    }

    /// <summary>
    /// Each delegate below repeats the parameters and marshaling of the event method named by its
    /// suffix, so a handler has the same signature. ComVisible(false) keeps these delegate types
    /// out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICryoCycleActionEvents_ActionCompletedEventHandler([In] ActionResultInfo result);

    [ComVisible(false)]
    public delegate void ICryoCycleActionEvents_ActionPhaseChangedEventHandler([In] CurrentPhaseInfo phaseInfo);

    [ComVisible(false)]
    public delegate void ICryoCycleActionEvents_AvailabilityChangedEventHandler([In] AvailabilityStatusInfo available);

    [ComVisible(false)]
    public delegate void ICryoCycleActionEvents_CurrentProgressDescriptionChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string desc);

    [ComVisible(false)]
    public delegate void ICryoCycleActionEvents_EstimatedRemainingTimeReestimatedEventHandler([In] int seconds);

    /// <summary>
    /// This interface is separate from the action events and derives from nothing, so it has its
    /// own GUID and a single slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("BCD267EE-CE27-423A-816B-4DA2B8211541")]
    public interface ICryoCycleEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsCryoCycleRecommendedChanged([In] CryoCycleRecommendation recommended);
    }

    [ComVisible(false)]
    public delegate void ICryoCycleEvents_IsCryoCycleRecommendedChangedEventHandler([In] CryoCycleRecommendation recommended);

    /// <summary>
    /// IDewar and IDewar2 declare identical members but have distinct GUIDs. A wrapper may answer
    /// QueryInterface for one and not the other, and casting to the unsupported one throws
    /// InvalidCastException.
    /// </summary>
    [ComImport, Guid("FC4D352D-E485-49D0-8EF1-CE5E990A5F56"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDewar
    {
        /// <summary>
        /// ComAliasName only records the native alias. The value is marshaled as the enum's
        /// underlying int, so a number that no member names is still accepted.
        /// </summary>
        [return: ComAliasName("IomTemperatureCompartmentRCW.enDewarLevelStatus")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        enDewarLevelStatus GetDewarLevelStatus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetDewarLevel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetRemainingTime();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, Guid("F8E3321D-7E9A-47FB-8911-758348566291"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface IDewar2
    {
        [return: ComAliasName("IomTemperatureCompartmentRCW.enDewarLevelStatus")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        enDewarLevelStatus GetDewarLevelStatus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetDewarLevel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetRemainingTime();
    }

    /// <summary>
    /// Listener callbacks for dewar changes, bound by the same slot-order rule as the other event
    /// interfaces.
    /// </summary>
    [Guid("4B62A9A6-815E-48AB-9722-976E104849A3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), ComImport]
    public interface IDewarEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemainingTimeReestimated([In] int seconds);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DewarLevelStatusChanged([In, ComAliasName("IomTemperatureCompartmentRCW.enDewarLevelStatus")] enDewarLevelStatus levelStatus);
    }

    [ComVisible(false)]
    public delegate void IDewarEvents_DewarLevelStatusChangedEventHandler([In, ComAliasName("IomTemperatureCompartmentRCW.enDewarLevelStatus")] enDewarLevelStatus levelStatus);

    [ComVisible(false)]
    public delegate void IDewarEvents_RemainingTimeReestimatedEventHandler([In] int seconds);

    /// <summary>
    /// The slots match the cryo action except that IsDurationConfigurable is absent and Start takes
    /// a double. The two layouts therefore differ, and neither interface can stand in for the
    /// other.
    /// </summary>
    [ComImport, Guid("0CF83770-9AEE-466D-BF8E-36835326E665"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface IGoToSpecificTemperatureAction : IControlActionBase2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentActionPhase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        CurrentPhaseInfo GetCurrentActionPhaseInfo();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetCurrentProgressDescription();
        [MethodImpl(MethodImplOptions.InternalCall)]
        AvailabilityStatusInfo IsAvailable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start([In] double temperature);
    }

    [Guid("74BBE4DC-934E-4C97-B131-2EBBF8CA7D18"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface ITemperatureMeasurement
    {
        /// <summary>
        /// A DispId matters only to IDispatch calls. Since this interface is IUnknown-only, the
        /// getter is reached through its vtable slot, which comes before GetTemperature.
        /// </summary>
        [DispId(0x60010000)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetTemperature();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("4CDD9228-919F-46C7-A06B-A49A394F976D")]
    public interface ITemperatureMeasurement2
    {
        [DispId(0x60010000)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetTemperature();
    }

    /// <summary>
    /// Lets C# foreach iterate the collection, because the type exposes a public GetEnumerator that
    /// returns IEnumerator.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), Guid("46EF54B8-F1BD-45C4-B7E0-7E9BE525F4E8"), ComImport]
    public interface ITemperatureMeasurementCollection
    {
        /// <summary>
        /// The custom marshaler wraps the native enumerator as a managed IEnumerator, and each item
        /// comes back as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the item as a bare IUnknown wrapped in object, so the caller must cast it to the
        /// interface it needs, which triggers another QueryInterface. The native side alone decides
        /// the valid index range and base.
        /// </summary>
        [DispId(0x60010001)]
        object this[int index]
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x60010002)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Holds the same names and values as enControlActionResult, so one converts to the other by
    /// casting through int. No member is 0, which means default of this type is not a named result.
    /// </summary>
    public enum __MIDL___MIDL_itf_ITemperatureCompartment_0000_0000_0001
    {
        enControlActionResult_Aborted = 2,
        enControlActionResult_Failed = 4,
        enControlActionResult_Success = 1,
        enControlActionResult_WaitTimedOut = 3
    }

    /// <summary>
    /// Mirrors enSampleTemperatureState value for value, and default of this type equals Undefined.
    /// </summary>
    public enum __MIDL___MIDL_itf_ITemperatureCompartment_0001_0073_0001
    {
        enSampleTemperatureState_Busy = 2,
        enSampleTemperatureState_Cryo = 5,
        enSampleTemperatureState_Error = 1,
        enSampleTemperatureState_Room = 4,
        enSampleTemperatureState_Service = 3,
        enSampleTemperatureState_Undefined = 0
    }

    /// <summary>
    /// Mirrors enDewarLevelStatus. It has no 0 member, so an unset value names no status.
    /// </summary>
    public enum __MIDL___MIDL_itf_ITemperatureCompartment_0001_0088_0001
    {
        enDewarLevelStatus_Critical = 3,
        enDewarLevelStatus_Empty = 2,
        enDewarLevelStatus_Error = 1,
        enDewarLevelStatus_Full = 6,
        enDewarLevelStatus_Low = 4,
        enDewarLevelStatus_OK = 5,
        enDewarLevelStatus_Overflow = 7
    }

    /// <summary>
    /// OK is 0, so a default or zeroed value of this type reads as OK.
    /// </summary>
    public enum __MIDL___MIDL_itf_ITemperatureCompartment_0001_0116_0001
    {
        enCoolantSupplyState_NotOK = 1,
        enCoolantSupplyState_OK = 0
    }

    /// <summary>
    /// Mirrors enChargingState, and default of this type equals Unspecified.
    /// </summary>
    public enum __MIDL___MIDL_itf_ITemperatureCompartment_0001_0128_0001
    {
        enChargingState_Charging = 2,
        enChargingState_Discharged = 1,
        enChargingState_DischargingHoldingTemperature = 4,
        enChargingState_Servicing = 5,
        enChargingState_Standby = 3,
        enChargingState_Unspecified = 0
    }

    /// <summary>
    /// The Guid attribute identifies the enum in type library metadata and does not change any
    /// value.
    /// </summary>
    [Guid("F88C0165-8228-4272-BEA7-DAB429C9CE96")]
    public enum enChargingState
    {
        enChargingState_Charging = 2,
        enChargingState_Discharged = 1,
        enChargingState_DischargingHoldingTemperature = 4,
        enChargingState_Servicing = 5,
        enChargingState_Standby = 3,
        enChargingState_Unspecified = 0
    }

    /// <summary>
    /// This is the result type in named form. WaitTimedOut (3) is its own outcome, distinct from
    /// Failed (4) and Aborted (2).
    /// </summary>
    [Guid("7306C373-CEF1-4E8D-B5A1-9817C48C6208")]
    public enum enControlActionResult
    {
        enControlActionResult_Aborted = 2,
        enControlActionResult_Failed = 4,
        enControlActionResult_Success = 1,
        enControlActionResult_WaitTimedOut = 3
    }

    /// <summary>
    /// A default instance is OK (0), so code that leaves this unset reports a supply that is fine.
    /// </summary>
    [Guid("DC4D2C13-16AE-4500-8D7E-47423719A2B2")]
    public enum enCoolantSupplyState
    {
        enCoolantSupplyState_NotOK = 1,
        enCoolantSupplyState_OK = 0
    }

    /// <summary>
    /// Used by IDewar, IDewar2 and IDewarEvents. Declaration order is not value order: Full (6) is
    /// listed before Low (4), so any code that compares or ranges over these must use the numbers.
    /// No member is 0.
    /// </summary>
    [Guid("593E0BE5-5CF2-43AF-98AA-2732EE6785DF")]
    public enum enDewarLevelStatus
    {
        enDewarLevelStatus_Critical = 3,
        enDewarLevelStatus_Empty = 2,
        enDewarLevelStatus_Error = 1,
        enDewarLevelStatus_Full = 6,
        enDewarLevelStatus_Low = 4,
        enDewarLevelStatus_OK = 5,
        enDewarLevelStatus_Overflow = 7
    }

    /// <summary>
    /// Undefined is 0, so a zeroed value reads as Undefined rather than as any real state.
    /// </summary>
    [Guid("0CBB1D64-3923-4870-86A4-56F77FCBA240")]
    public enum enSampleTemperatureState
    {
        enSampleTemperatureState_Busy = 2,
        enSampleTemperatureState_Cryo = 5,
        enSampleTemperatureState_Error = 1,
        enSampleTemperatureState_Room = 4,
        enSampleTemperatureState_Service = 3,
        enSampleTemperatureState_Undefined = 0
    }
}
