/*
 * Declares the managed COM bindings for an electron source and its high-tension supply. There are
 * three kinds of type: command interfaces that a caller obtains from a native COM object and calls
 * through, callback interfaces whose methods the native side calls to report a changed value, and
 * delegate types that mirror those callbacks. Every interface is IUnknown-based, so each call goes
 * through the object's vtable, after IUnknown's three slots, in the order members are declared on
 * that interface. A base interface adds no slots, so a derived interface that needs base members
 * in its own vtable must declare them again. Several getters return bare IUnknown objects, which
 * must be cast to an imported interface before use.
 */
namespace IomGunRCW {
    
    
    /// <summary>
    /// Command interface for a field-emission source's alignment settings. Although it inherits
    /// ISourceAlignments, its own vtable is built only from the members declared here, in order:
    /// MeasureHighVoltage, SetConditioning, the remaining methods, then the six property getters.
    /// Inserting, removing or reordering any member shifts every later slot, so calls would reach
    /// the wrong native function with no compile-time error. The type-library flags are metadata
    /// only and do not change how a call is made.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1DE69BD1-FA95-4B5C-A6F3-3A474599B427")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
    public interface IFieldEmissionSourceAlignments : ISourceAlignments {
        
        /// <summary>
        /// PreserveSig is not set, so the native HRESULT is hidden: a failing one is raised as an
        /// exception, and the double returned here is the method's trailing out-value. InternalCall
        /// marks the body as supplied by the runtime's COM call path, so there is no managed body
        /// to step into.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double MeasureHighVoltage();
        
        /// <summary>
        /// UnmanagedType.Bool sends a four-byte Win32 BOOL, 1 for true and 0 for false, so the
        /// native side receives that width rather than a two-byte VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetConditioning([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Bool)] bool val);
        
        /// <summary>
        /// PowerUpAsync through StandbyAsync take no arguments and return nothing. A normal return
        /// tells the caller only that no failing HRESULT came back, and any resulting state has to
        /// be read afterwards, for example from AlignmentsState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PowerUpAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PowerDownAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ColdStartAsync();
        
        /// <summary>
        /// Each of these argument-free methods is its own vtable slot, so two that look alike, such
        /// as ColdStartAsync and WarmStartAsync, cannot be swapped or merged without changing which
        /// native function each call reaches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WarmStartAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StopAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperateAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StandbyAsync();
        
        /// <summary>
        /// SetExtractorLimit, SetExtractorVoltage and SetFilamentLimit each pass one eight-byte
        /// double. No range is checked on this side, so any value, including NaN or infinity,
        /// reaches the native object as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetExtractorLimit([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetExtractorVoltage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        /// <summary>
        /// Takes the same double as SetExtractorVoltage but is a separate slot. Choosing one over
        /// the other calls a different native function, and moving this declaration would renumber
        /// it and every member after it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetExtractorVoltageAsync([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFilamentLimit([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        /// <summary>
        /// SetExtractorUserSettingAsync is the only setter here that has a matching getter,
        /// ExtractorUserSetting, with the same name stem. That getter is a separate slot read on a
        /// later call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetExtractorUserSettingAsync([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    
        /// <summary>
        /// The properties carry no MarshalAs or MethodImpl attributes, yet each getter still takes
        /// a vtable slot after the methods, in this order. The doubles use default eight-byte
        /// marshalling.
        /// </summary>
        double EmissionCurrent { get; }
        double ExtractorLimit { get; }
        double ExtractorVoltage { get; }
        /// <summary>
        /// The enum is read straight from the native integer. A value the enum does not name is
        /// still returned, as an unnamed enum value, so a switch over AlignmentsState needs a
        /// default branch.
        /// </summary>
        enFieldEmissionSourceAlignmentsState AlignmentsState { get; }
        double FilamentLimit { get; }
        double ExtractorUserSetting { get; }
    }
    
    /// <summary>
    /// Callback interface: its five methods are implemented on the managed side and called by the
    /// native object, each carrying one changed value. It begins with the two ISourceEvents
    /// methods, declared again with identical signatures, because only members declared here are in
    /// its slot list. Reordering them would make a native notification arrive in the wrong method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("13F6D35F-E012-42CA-AC8D-0A4256A9329E")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IFieldEmissionSourceEvents : ISourceEvents {
        
        /// <summary>
        /// The enum is marshalled as a four-byte integer (I4). ComAliasName only records the
        /// type-library name of the parameter's type and has no effect on the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighVoltageStateChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enHighVoltageState")] enHighVoltageState val);
        
        /// <summary>
        /// The double is the only data passed. If the handler needs any other state, it has to read
        /// it through a command interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighVoltageChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        /// <summary>
        /// This StateChanged carries enFieldEmissionSourceState, a different enum from
        /// HighVoltageStateChanged's enHighVoltageState, so one handler cannot serve both
        /// callbacks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StateChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enFieldEmissionSourceState")] enFieldEmissionSourceState val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExtractorVoltageChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        /// <summary>
        /// GunlensSettingChanged is the fifth and last slot. A further callback would have to be
        /// added after it, so that the existing slot numbers stay as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GunlensSettingChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    }
    
    /// <summary>
    /// Each of these delegates copies the parameter list and marshalling attributes of the sink
    /// method it is named after, so a handler written against it has exactly the signature the
    /// callback delivers. ComVisible(false) keeps the delegate out of anything exported to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFieldEmissionSourceEvents_ExtractorVoltageChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFieldEmissionSourceEvents_GunlensSettingChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFieldEmissionSourceEvents_HighVoltageChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    
    /// <summary>
    /// The I4 and ComAliasName attributes are repeated here so that this delegate and
    /// HighVoltageStateChanged describe the same parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFieldEmissionSourceEvents_HighVoltageStateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enHighVoltageState")] enHighVoltageState val);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFieldEmissionSourceEvents_StateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enFieldEmissionSourceState")] enFieldEmissionSourceState val);
    
    /// <summary>
    /// Command interface for a high-tension supply, made of a setpoint call and paired start and
    /// wait calls. Each Wait method does not return until the native call returns, so a Wait made
    /// on a UI thread holds that thread for the whole wait. Because Start and Wait are separate
    /// calls, an exception thrown between them on the caller's side can leave a switch started but
    /// never waited for.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8B3CDB89-75F4-4E03-A7C0-0613E0B1CD99")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IHighTension2 {
        
        /// <summary>
        /// The target voltage is one eight-byte double, passed unchecked. The supply's later
        /// progress is reported through IHighTension2Events or read back through
        /// WaitForVoltageSettled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTargetVoltage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        /// <summary>
        /// The double returned here is delivered directly on the calling thread once the call ends,
        /// whereas VoltageSettledChanged delivers a double through a callback. These are two
        /// separate paths that a caller may use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double WaitForVoltageSettled();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartSwitchingOff();
        
        /// <summary>
        /// WaitForOff and WaitForOn return nothing, so the only sign of success is that no
        /// exception was thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForOff();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartSwitchingOn();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForOn();
    }
    
    /// <summary>
    /// Callback interface with three slots in this order: StateChanged with an enHighTensionState
    /// sent as I4, then TargetVoltageChanged and VoltageSettledChanged with a double each. Its
    /// StateChanged is a different member from the StateChanged methods of the other sink
    /// interfaces, even where the shapes look alike.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D6CA54CD-B5AA-49A3-A307-7B3245A40D13")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IHighTension2Events {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StateChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enHighTensionState")] enHighTensionState val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TargetVoltageChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void VoltageSettledChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    }
    
    /// <summary>
    /// These three delegates mirror the IHighTension2Events methods one for one, with the same
    /// attributes, so handlers keep the callback's exact signature.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IHighTension2Events_StateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enHighTensionState")] enHighTensionState val);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IHighTension2Events_TargetVoltageChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IHighTension2Events_VoltageSettledChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    
    /// <summary>
    /// Callback interface reporting a voltage as a double and a status as an enOperableStatus. It
    /// shares no base with IHighTension2Events, so a sink object written for one does not implement
    /// the other.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B5ED2E9C-EAD9-4908-9345-1F336F4BF34A")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IHighTensionEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void VoltageChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        /// <summary>
        /// The status is marshalled as I4. As with the other enums here, values the enum does not
        /// name pass through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StatusChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enOperableStatus")] enOperableStatus val);
    }
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IHighTensionEvents_StatusChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enOperableStatus")] enOperableStatus val);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IHighTensionEvents_VoltageChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    
    /// <summary>
    /// Offset control in three calls. GetHighVoltageOffsetSetpoint returns a double,
    /// SetHighVoltageOffsetAsync sends one, and WaitForHighVoltageOffsetSettled blocks the caller
    /// until its native call returns. The set call gives the caller no result value, so the only
    /// way to observe the outcome is the wait call or a later read.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CF79463A-50EE-4716-8213-39264EDA54D5")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
    public interface IHighVoltageOffset {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetHighVoltageOffsetSetpoint();
        
        /// <summary>
        /// The offset is a plain eight-byte double with no range check on this side, so negative
        /// values, zero and NaN all reach the native object unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHighVoltageOffsetAsync([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double highVoltageOffsetValue);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForHighVoltageOffsetSettled();
    }
    
    /// <summary>
    /// Two callbacks, each carrying a double named offset: one for a changed setpoint and one for a
    /// settled value. Their slot order is the declaration order.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0EAF9769-1D3C-4307-B667-FF71F2AF6849")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
    public interface IHighVoltageOffsetEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighVoltageOffsetSetpointChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double offset);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighVoltageOffsetSettled([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double offset);
    }
    
    /// <summary>
    /// Both delegates keep the parameter name offset and the R8 marshalling of the sink methods
    /// they mirror.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IHighVoltageOffsetEvents_HighVoltageOffsetSetpointChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double offset);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IHighVoltageOffsetEvents_HighVoltageOffsetSettledEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double offset);
    
    /// <summary>
    /// Base command interface for a source. Its vtable holds the Monochromator getter, then the
    /// five methods, then the six property getters, in that order. A failing HRESULT from any of
    /// these becomes an exception.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5B1F78AF-B88F-4989-AB3E-41C4ED09B245")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
    public interface ISource {
        /// <summary>
        /// Returns a bare COM object typed as object. Casting it to an imported interface performs
        /// a QueryInterface, and the cast throws InvalidCastException if the object does not
        /// support that interface.
        /// </summary>
        object Monochromator { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] get; }

        
        /// <summary>
        /// SetHighVoltageAsync passes a double and returns nothing. SetHighVoltageOn and
        /// SetHighVoltageOff take no arguments. None of the three returns a value to check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHighVoltageAsync([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHighVoltageOn();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHighVoltageOff();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double MeasureHighVoltage();
        
        /// <summary>
        /// Both bounds come back through out parameters filled by the native object, as in
        /// GetHighVoltageRange(out double min, out double max). If the call throws, the caller
        /// never reaches code that reads the two locals.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetHighVoltageRange([System.Runtime.InteropServices.OutAttribute()] out double pMin, [System.Runtime.InteropServices.OutAttribute()] out double pMax);
    
        /// <summary>
        /// HighVoltage is a double here, whereas ISource2.HighVoltage returns a COM object. The two
        /// share a name but not a type, interface or slot.
        /// </summary>
        double HighVoltage { get; }
        /// <summary>
        /// enHighVoltageState is the same enum that HighVoltageStateChanged delivers in
        /// ISourceEvents, so a value read here can be compared with one received there.
        /// </summary>
        enHighVoltageState HighVoltageState { get; }
        double LastMeasuredHighVoltage { get; }
        enSourceType Type { get; }
        /// <summary>
        /// Both arrays arrive as SAFEARRAYs declared with VT_R8 elements and are exposed as
        /// double[]. The declared subtype must match what the native object returns, and an empty
        /// array simply yields no elements to iterate.
        /// </summary>
        double[] HighVoltageFixedValues { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_R8)] get; }
        double[] HighVoltageFixedFreeSteps { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_R8)] get; }
    }
    
    /// <summary>
    /// Navigation interface whose getters return the Gun, HighVoltage and Monochromator objects as
    /// IUnknown, each to be cast to the interface wanted. Gun is declared first and so takes the
    /// first slot after IUnknown. The DispId values only label members for dispatch-based callers
    /// and do not route these vtable calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("326748FF-8F1E-48A1-935B-E4154479A17C")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface ISource2 {
        object Gun { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] get; }


        /// <summary>
        /// Despite its name, HighVoltage here returns an object rather than a number. Reading a
        /// voltage from it needs a cast to a command interface first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        object HighVoltage {

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        object Monochromator {

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
    }
    
    /// <summary>
    /// Same navigation pattern as ISource2, with four IUnknown getters in the order HighTension,
    /// Gun, Monochromator, SourceInfo. It has its own GUID and slot order, so a reference of one of
    /// these two interface types cannot be used as the other even though both expose Gun and
    /// Monochromator.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2DFED79D-B052-431A-830A-2F1308CB56FE")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface ISource2_1 {

        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        object HighTension {

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        object Gun {

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        object Monochromator {

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        /// <summary>
        /// SourceInfo comes back as a plain object. ISourceInfo in this namespace exposes a GunType
        /// getter, and a cast to it succeeds only if the native object answers QueryInterface for
        /// that interface's GUID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
        object SourceInfo {

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
    }
    
    /// <summary>
    /// Base alignments interface. Its vtable order is the HighVoltageState getter,
    /// MeasureHighVoltage, SetConditioning, LastMeasuredEmissionCurrent and ConditioningIsOn. These
    /// five slots belong to this interface only, so members reached through a reference of this
    /// type use them.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F0A1CD10-748D-4B04-A5CC-D36404619860")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
    public interface ISourceAlignments {
        enHighVoltageState HighVoltageState { get; }

        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double MeasureHighVoltage();
        
        /// <summary>
        /// The flag goes to native code as a four-byte BOOL because of the explicit
        /// UnmanagedType.Bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetConditioning([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Bool)] bool val);
    
        double LastMeasuredEmissionCurrent { get; }
        /// <summary>
        /// ConditioningIsOn has no MarshalAs, so as a member of a COM interface its bool is
        /// marshalled by default as a two-byte VARIANT_BOOL. SetConditioning, above, sends the
        /// explicit four-byte BOOL.
        /// </summary>
        bool ConditioningIsOn { get; }
    }
    
    /// <summary>
    /// Base callback interface with two methods. IFieldEmissionSourceEvents and
    /// IThermionicSourceEvents both derive from it and declare both methods again at the head of
    /// their own slot lists, with identical signatures.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6265363A-BA24-4C47-B991-AA5D806AE7BC")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
    public interface ISourceEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighVoltageStateChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enHighVoltageState")] enHighVoltageState val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighVoltageChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    }
    
    /// <summary>
    /// Holds a single GunType getter, returned as a four-byte integer and read as enGunType. Values
    /// the enum does not name pass through unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A225E925-39C6-4506-9B3F-53EA87BF5901")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface ISourceInfo {

        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enGunType")]
        enGunType GunType {

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enGunType")]
            get;
        }
    }
    
    /// <summary>
    /// Emission control as two start and wait pairs. Each Wait method takes a 32-bit timeout named
    /// in seconds: for example, WaitForEmitting(30) passes 30 and blocks the calling thread until
    /// the native call returns. A failing HRESULT from any of the four calls is thrown as an
    /// exception.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("22BB4BDC-2EB7-43D5-BF5F-DF713124372B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface ISourceStateControl {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartEmitting();
        
        /// <summary>
        /// The timeout is sent as given. Zero or negative values are not checked here and reach the
        /// native object unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForEmitting([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int secondsTimeout);
        
        /// <summary>
        /// StopEmitting and WaitForNotEmitting mirror the start pair. Each of the four is its own
        /// slot, in the declared order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StopEmitting();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForNotEmitting([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int secondsTimeout);
    }
    
    /// <summary>
    /// Callbacks for state control. StateChanged receives a SourceStateInfo struct by value, and
    /// ErrorOccurred receives a BSTR that arrives as a managed string.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("78B4D302-EA4E-4AA0-A152-46BE16B3A723")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface ISourceStateControlEvents {
        
        /// <summary>
        /// The parameter has no MarshalAs, so the struct's layout attribute decides its native
        /// shape. Changing SourceStateInfo's fields changes what this callback expects to receive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StateChanged([System.Runtime.InteropServices.InAttribute()] SourceStateInfo val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ErrorOccurred([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string val);
    }
    
    /// <summary>
    /// The string parameter keeps its BStr marshalling so that the delegate's signature matches
    /// ErrorOccurred's.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ISourceStateControlEvents_ErrorOccurredEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string val);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ISourceStateControlEvents_StateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] SourceStateInfo val);
    
    /// <summary>
    /// Wobbler control. Start takes an amplitude and a frequency, Stop takes nothing, and each of
    /// the two values has a getter and a change method. All values travel as eight-byte doubles
    /// with no range checks on this side.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F65AA0BB-39F8-47A1-9BDC-6D15105C44F0")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
    public interface ISourceWobbler {
        
        /// <summary>
        /// amplitudeVal comes before frequencyVal. Both are doubles, so swapped arguments compile
        /// without complaint and each value lands in the other role: Start(0.5, 10) passes 0.5 as
        /// the amplitude and 10 as the frequency.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Start(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double amplitudeVal, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double frequencyVal);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Stop();
        
        /// <summary>
        /// GetFrequency and GetAmplitude return doubles from separate native calls, so the two
        /// values come from two calls rather than one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetFrequency();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ChangeFrequency([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetAmplitude();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ChangeAmplitude([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    }
    
    /// <summary>
    /// Callbacks for the wobbler's state, amplitude and frequency, in that slot order. The
    /// parameter names, used as they stand, have no effect on marshalling: the state is sent as I4
    /// and the other two as R8.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6A73E6B7-299C-4E5C-B92C-77AA469F6576")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
    public interface ISourceWobblerEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StateChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enSourceWobblerState")] enSourceWobblerState __MIDL__ISourceWobblerEvents0000);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AmplitudeChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double __MIDL__ISourceWobblerEvents0001);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FrequencyChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double __MIDL__ISourceWobblerEvents0002);
    }
    
    /// <summary>
    /// These delegates reuse the sink methods' parameter names and attributes unchanged, so each
    /// one matches its callback exactly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ISourceWobblerEvents_AmplitudeChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double __MIDL__ISourceWobblerEvents0001);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ISourceWobblerEvents_FrequencyChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double __MIDL__ISourceWobblerEvents0002);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ISourceWobblerEvents_StateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enSourceWobblerState")] enSourceWobblerState __MIDL__ISourceWobblerEvents0000);
    
    /// <summary>
    /// Thermionic source commands. Its own slot list repeats ISource's five methods, then adds
    /// StartGoingToFilamentStandby and WaitForFilamentStandby, then the IsRecoveringFromFlashover
    /// getter. Calls through these methods use this interface's slots, while members inherited from
    /// ISource, such as the HighVoltage getter, are called through ISource on the same object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("442451CA-87D7-4ED4-B270-C57181AA7C97")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
    public interface IThermionicSource : ISource {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHighVoltageAsync([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHighVoltageOn();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHighVoltageOff();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double MeasureHighVoltage();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetHighVoltageRange([System.Runtime.InteropServices.OutAttribute()] out double pMin, [System.Runtime.InteropServices.OutAttribute()] out double pMax);
        
        /// <summary>
        /// StartGoingToFilamentStandby and WaitForFilamentStandby form a start and wait pair. The
        /// wait returns nothing, so success means only that no exception was thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartGoingToFilamentStandby();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForFilamentStandby();
    
        /// <summary>
        /// This bool getter has no MarshalAs, so it uses the default COM marshalling, VARIANT_BOOL.
        /// </summary>
        bool IsRecoveringFromFlashover { get; }
    }
    
    /// <summary>
    /// Callback interface for the thermionic source. It starts with the two ISourceEvents methods,
    /// declared again with the same signatures, and adds RecoveringFromFlashoverChanged as its
    /// third slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D5306860-4106-404B-8EF9-D74D692422F3")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IThermionicSourceEvents : ISourceEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighVoltageStateChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enHighVoltageState")] enHighVoltageState val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighVoltageChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
        
        /// <summary>
        /// The bool has no MarshalAs, so it is taken as a VARIANT_BOOL. The matching delegate below
        /// keeps the same unattributed bool, so both describe one signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RecoveringFromFlashoverChanged([System.Runtime.InteropServices.InAttribute()] bool val);
    }
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IThermionicSourceEvents_HighVoltageChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)] double val);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IThermionicSourceEvents_HighVoltageStateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enHighVoltageState")] enHighVoltageState val);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IThermionicSourceEvents_RecoveringFromFlashoverChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool val);
    
    /// <summary>
    /// The value passed to ISourceStateControlEvents.StateChanged. Sequential layout with Pack=4
    /// over three four-byte fields puts State at offset 0, CurrentActionId at 4 and
    /// EstimatedRemainingBusyTimeInSeconds at 8, 12 bytes in all with no padding. Reordering or
    /// adding fields changes those offsets and misreads the native data.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct SourceStateInfo {
        
        /// enSourceState
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enSourceState")]
        public enSourceState State;
        
        /// <summary>
        /// The field is public and mutable. Because the struct is passed by value, changing a
        /// received copy in a handler has no effect on the native side.
        /// </summary>
        public int CurrentActionId;
        
        /// <summary>
        /// The name gives the unit as seconds. The field is a signed 32-bit integer, so nothing on
        /// this side guarantees that it is non-negative.
        /// </summary>
        public int EstimatedRemainingBusyTimeInSeconds;
    }
}
