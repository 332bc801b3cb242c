/*
 * Declares the managed view of native COM interfaces for a temperature-controlled compartment:
 * auto-fill timing, charging level and state, compartment temperatures, recovery checks, and
 * control actions that can be started, waited on, aborted and queried for phase and progress. Each
 * interface is matched to its native counterpart by GUID and called through its vtable, so member
 * order, not member name, decides which native function runs. Interfaces that issue calls are
 * paired with callback interfaces carrying changed values, and each callback method has a delegate
 * of the same shape for managed handlers. Numbered variants carry their own GUIDs and are separate
 * interfaces to the runtime.
 */
namespace IomTemperatureCompartmentRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface ID used by QueryInterface when a COM object is cast to this type,
    /// so altering it makes such casts fail with InvalidCastException. Because the interface is
    /// IUnknown-based, calls go through vtable slots in declaration order, and inserting or
    /// reordering members would route calls to the wrong native function.
    /// </summary>
    [ComImport, Guid("F693FD24-EF5F-4485-A2A4-3987FB692EE7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface IAutoFill
    {
        /// <summary>
        /// With default signature handling, the native HRESULT is checked and a failure is thrown
        /// as an exception; the int returned here is the method's out-value, not the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetTimeUntilNextRefill();
    }

    /// <summary>
    /// This is a distinct interface from IAutoFill despite the shared first member, so a caller
    /// needs its own cast to reach ConfirmCoolantSupplyRecovery.
    /// </summary>
    [ComImport, Guid("BAE158F9-5A11-48B6-AF19-079609B01D04"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface IAutoFill2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetTimeUntilNextRefill();
        /// <summary>
        /// This member sits in the second slot, after GetTimeUntilNextRefill; any new member must
        /// go after it to keep existing slots intact.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConfirmCoolantSupplyRecovery();
    }

    /// <summary>
    /// Each void method takes a single [In] value, and a delegate further down gives managed
    /// handlers the same signature.
    /// </summary>
    [ComImport, Guid("18F0B2C9-4A33-464D-98F0-C3A1D3990955"), TypeLibType((short) 0x180), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAutoFillEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TimeUntilNextRefillReestimated([In] int time);
    }

    [ComImport, Guid("D72EA1B8-6CBF-4794-A158-A8547D579D73"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface IAutoFillEvents2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TimeUntilNextRefillReestimated([In] int time);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CoolantSupplyStateChanged([In, ComAliasName("IomTemperatureCompartmentRCW.enCoolantSupplyState")] enCoolantSupplyState State);
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of exported COM type information. Its parameter
    /// list and attributes mirror IAutoFillEvents2.CoolantSupplyStateChanged, so a handler receives
    /// exactly what the callback method gets.
    /// </summary>
    [ComVisible(false)]
    public delegate void IAutoFillEvents2_CoolantSupplyStateChangedEventHandler([In, ComAliasName("IomTemperatureCompartmentRCW.enCoolantSupplyState")] enCoolantSupplyState State);

    [ComVisible(false)]
    public delegate void IAutoFillEvents2_TimeUntilNextRefillReestimatedEventHandler([In] int time);

    [ComVisible(false)]
    public delegate void IAutoFillEvents_TimeUntilNextRefillReestimatedEventHandler([In] int time);

    [ComImport, Guid("A7861C7B-DE25-42DA-BBDA-CD5224C3276A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface IChargingLevelEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChargingLevelChanged([In] double level);
    }

    [ComVisible(false)]
    public delegate void IChargingLevelEvents_ChargingLevelChangedEventHandler([In] double level);

    [ComImport, Guid("F67577F0-0A8D-41CB-A90C-BC4AD7573083"), TypeLibType((short) 0x180), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IChargingStateEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChargingStateChanged([In, ComAliasName("IomTemperatureCompartmentRCW.enChargingState")] enChargingState State);
    }

    [ComVisible(false)]
    public delegate void IChargingStateEvents_ChargingStateChangedEventHandler([In, ComAliasName("IomTemperatureCompartmentRCW.enChargingState")] enChargingState State);

    [ComImport, Guid("AB4D9014-6E5C-4B14-BD31-3375DCBAF8FD"), TypeLibType((short) 0x180), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICompartmentInfo
    {
        /// <summary>
        /// The returned native pointer is wrapped in a runtime callable wrapper typed as the
        /// collection interface, which holds a COM reference until it is released or collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ITemperatureMeasurementCollection GetTemperatures();
    }

    /// <summary>
    /// This interface has the same single member as ICompartmentInfo but a different GUID, so the
    /// two are not interchangeable in a cast.
    /// </summary>
    [ComImport, Guid("3A530FBF-39A9-48EF-91AD-C8FACBC1AAEC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface ICompartmentInfo2
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ITemperatureMeasurementCollection GetTemperatures();
    }

    [ComImport, Guid("F115287E-BEBA-4039-8B12-D2FE71199BE3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface ICompartmentInfoEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StateChanged([In, ComAliasName("IomTemperatureCompartmentRCW.enSampleTemperatureState")] enSampleTemperatureState State);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TargetStateChanged([In, ComAliasName("IomTemperatureCompartmentRCW.enSampleTemperatureState")] enSampleTemperatureState State);
    }

    [ComVisible(false)]
    public delegate void ICompartmentInfoEvents_StateChangedEventHandler([In, ComAliasName("IomTemperatureCompartmentRCW.enSampleTemperatureState")] enSampleTemperatureState State);

    [ComVisible(false)]
    public delegate void ICompartmentInfoEvents_TargetStateChangedEventHandler([In, ComAliasName("IomTemperatureCompartmentRCW.enSampleTemperatureState")] enSampleTemperatureState State);

    [ComImport, Guid("84774EEC-E441-4F06-8877-2C6A751DDFBA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface ICompartmentRecovery
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRecoveryNeeded();
    }

    /// <summary>
    /// This interface has the same member as ICompartmentRecovery under a separate GUID, so each
    /// needs its own cast.
    /// </summary>
    [ComImport, Guid("E5D041B3-9AA8-4D09-B28A-45DCC7C98DE0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface ICompartmentRecovery2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRecoveryNeeded();
    }

    [ComImport, Guid("92240A7B-A2CF-4D93-B339-52CA40224248"), TypeLibType((short) 0x180), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICompartmentRecoveryEvents
    {
        /// <summary>
        /// The needed flag arrives as an [In] value only, so a handler cannot hand a result back
        /// through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsRecoveryNeededChanged([In] bool needed);
    }

    [ComVisible(false)]
    public delegate void ICompartmentRecoveryEvents_IsRecoveryNeededChangedEventHandler([In] bool needed);

    [ComImport, Guid("3D823D40-B236-4C10-B721-50EF075F9C1E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface ICompartmentStateControl
    {
        /// <summary>
        /// The getter returns the native action as an untyped object. To start or wait on it, a
        /// caller casts it to an action interface such as IControlAction, which performs
        /// QueryInterface and throws InvalidCastException if the object lacks that interface.
        /// Vtable calls still follow declaration order whatever the DispId values are.
        /// </summary>
        [DispId(0x60010000)]
        object GotoRoomTemperatureAction { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x60010001)]
        object GotoCryoTemperatureAction { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    [ComImport, Guid("2B2681BB-258C-4F3D-A063-F24FF618F7D7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface ICompartmentStateControl2
    {
        /// <summary>
        /// This interface shares its slot layout and DispIds with ICompartmentStateControl but
        /// needs its own cast because of its separate GUID.
        /// </summary>
        [DispId(0x60010000)]
        object GotoRoomTemperatureAction { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x60010001)]
        object GotoCryoTemperatureAction { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// Base members are declared again here because a COM interop interface gets no vtable slots
    /// from its base interface. The first five members must keep IControlActionBase's order, and
    /// IsAvailable and then Start follow as the sixth and seventh declared slots.
    /// </summary>
    [ComImport, Guid("75084C24-6FF1-414B-B83A-8B9F2AEB94A2"), TypeLibType((short) 0x180), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICryoCycleAction : IControlActionBase
    {
        /// <summary>
        /// A caller that omits the argument passes -1; the returned value is the method's out-value
        /// after the HRESULT has been checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentActionPhase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        CurrentPhaseInfo GetCurrentActionPhaseInfo();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetCurrentProgressDescription();
        [MethodImpl(MethodImplOptions.InternalCall)]
        AvailabilityStatusInfo IsAvailable();
        /// <summary>
        /// Unlike IControlAction.Start, this takes an int, so the two interfaces are not
        /// interchangeable even though their first six members match.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start([In] int time);
    }

    /// <summary>
    /// This interface has the same seven-slot layout as ICryoCycleAction except that Start takes no
    /// argument, under its own GUID.
    /// </summary>
    [ComImport, Guid("55DD7A53-3700-45BA-A2CA-9CBA1A82A339"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface IControlAction : IControlActionBase
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentActionPhase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        CurrentPhaseInfo GetCurrentActionPhaseInfo();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetCurrentProgressDescription();
        [MethodImpl(MethodImplOptions.InternalCall)]
        AvailabilityStatusInfo IsAvailable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start();
    }

    /// <summary>
    /// The member layout matches IControlAction, but the base is IControlActionBase2, so an object
    /// cast to one of the two is not usable as the other without a separate cast.
    /// </summary>
    [ComImport, Guid("6500CD83-74E5-461B-9628-E2BB23D222A3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface IControlAction2 : IControlActionBase2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentActionPhase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        CurrentPhaseInfo GetCurrentActionPhaseInfo();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetCurrentProgressDescription();
        [MethodImpl(MethodImplOptions.InternalCall)]
        AvailabilityStatusInfo IsAvailable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start();
    }

    /// <summary>
    /// These are the five members shared by the action interfaces below, which repeat them in this
    /// order at the top of their own declarations.
    /// </summary>
    [ComImport, Guid("16DD59D3-302D-41EF-AA2A-27B1FFF0AE16"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface IControlActionBase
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
        /// BStr marshalling copies the native string into a managed string and frees the native
        /// copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetCurrentProgressDescription();
    }

    [ComImport, Guid("33B4AD56-6C9A-4CFC-A5A1-13440BF889A1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface IControlActionBase2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        ActionResultInfo Wait([In] int timeout = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentActionPhase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        CurrentPhaseInfo GetCurrentActionPhaseInfo();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetCurrentProgressDescription();
    }

    /// <summary>
    /// The callbacks report a completion result, phase changes, progress text, and a remaining-time
    /// estimate in seconds.
    /// </summary>
    [ComImport, Guid("C4A87D3B-F7C1-4C14-9779-CE7882811E15"), TypeLibType((short) 0x180), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IControlActionBaseEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionCompleted([In] ActionResultInfo result);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionPhaseChanged([In] CurrentPhaseInfo phaseInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CurrentProgressDescriptionChanged([MarshalAs(UnmanagedType.BStr), In] string desc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EstimatedRemainingTimeReestimated([In] int seconds);
    }

    [ComVisible(false)]
    public delegate void IControlActionBaseEvents_ActionCompletedEventHandler([In] ActionResultInfo result);

    [ComVisible(false)]
    public delegate void IControlActionBaseEvents_ActionPhaseChangedEventHandler([In] CurrentPhaseInfo phaseInfo);

    [ComVisible(false)]
    public delegate void IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string desc);

    [ComVisible(false)]
    public delegate void IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler([In] int seconds);

    /// <summary>
    /// This interface repeats the four base callbacks in the same order, for the same vtable reason
    /// as the action interfaces, and then adds AvailabilityChanged as the fifth slot.
    /// </summary>
    [ComImport, Guid("AD6AFEA8-D885-44F6-AD16-0F3DB79E4499"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x180)]
    public interface IControlActionEvents : IControlActionBaseEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionCompleted([In] ActionResultInfo result);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionPhaseChanged([In] CurrentPhaseInfo phaseInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CurrentProgressDescriptionChanged([MarshalAs(UnmanagedType.BStr), In] string desc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EstimatedRemainingTimeReestimated([In] int seconds);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AvailabilityChanged([In] AvailabilityStatusInfo available);
    }

    /// <summary>
    /// These delegates mirror IControlActionEvents, including AvailabilityChanged, which the
    /// base-event delegates above lack.
    /// </summary>
    [ComVisible(false)]
    public delegate void IControlActionEvents_ActionCompletedEventHandler([In] ActionResultInfo result);

    [ComVisible(false)]
    public delegate void IControlActionEvents_ActionPhaseChangedEventHandler([In] CurrentPhaseInfo phaseInfo);

    [ComVisible(false)]
    public delegate void IControlActionEvents_AvailabilityChangedEventHandler([In] AvailabilityStatusInfo available);

    [ComVisible(false)]
    public delegate void IControlActionEvents_CurrentProgressDescriptionChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string desc);

    /// <summary>
    /// The seconds value has the same type and direction as in EstimatedRemainingTimeReestimated,
    /// so a handler gets the estimate as the callback receives it.
    /// </summary>
    [ComVisible(false)]
    public delegate void IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler([In] int seconds);
}
