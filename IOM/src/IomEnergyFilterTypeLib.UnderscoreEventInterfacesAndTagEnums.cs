/*
 * Declares the managed side of COM event contracts for an energy filter, its slit, a
 * zero-loss-peak calibration value and a drift-tube setting, so that a .NET sink can receive
 * callbacks from a COM server. Most event sets appear twice: a hidden IUnknown-based interface
 * bound by vtable slot order, and an IDispatch-based interface bound by DispId. The DispIds in
 * each dispatch interface equal the values in the matching _tag…EventIds enum. One delegate type
 * per dispatch event mirrors its callback signature for managed handlers. Enums for filter mode,
 * shutter state and optics state, plus a creatable COM class exposing TotalEnergyShift, complete
 * the set.
 */
namespace IOM {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// InterfaceIsIUnknown makes the runtime bind calls by vtable slot, taking the declaration
    /// order below after the three IUnknown slots. Moving, inserting or removing a method shifts
    /// every later slot and sends callbacks to the wrong method. FHidden keeps the interface out of
    /// type browsers, FOleAutomation restricts it to Automation-compatible types, and DefaultMember
    /// names IsAvailableChanged as the default member for late-bound callers.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute, System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)), System.Runtime.InteropServices.GuidAttribute("5405A761-A6E8-4CDD-91C0-34FEA01A21AB"), System.Reflection.DefaultMember("IsAvailableChanged")]
    public interface _IEnergyFilterEventsVtbl {
        /// <summary>
        /// PreserveSig takes the managed signature as the native one, so no HRESULT is turned into
        /// an exception, and InternalCall leaves the body to the runtime's COM call path. Every
        /// method in these interfaces carries the same pair, so behavior stays uniform across
        /// slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void IsAvailableChanged(
                [In] bool IsAvailable);

        /// <summary>
        /// ComAliasName only records the type library alias IOM.EnergyFilterMode for this
        /// parameter, for tools that read it. It does not change how the value is marshaled.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ModeChanged(
                [In, System.Runtime.InteropServices.ComAliasNameAttribute("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);

        /// <summary>
        /// MarshalAs Interface passes the argument as a COM interface pointer, which the runtime
        /// wraps for managed use. The sink therefore receives an object it can call back into, not
        /// a plain value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ApertureChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterAperture pIEnergyFilterAperture);

        /// <summary>
        /// Uses the same interface-pointer marshaling as ApertureChanged and sits in the next
        /// vtable slot, so its position relative to ApertureChanged must not change.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DispersionChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterDispersion pIEnergyFilterDispersion);

        /// <summary>
        /// The parameter type is EnergyFilterDriftTubeSetting rather than an I-prefixed interface,
        /// yet it is marshaled the same way, as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ActiveDriftTubeSettingChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] EnergyFilterDriftTubeSetting pIEnergyFilterDriftTubeSetting);

        /// <summary>
        /// Delivers a collection object as an interface pointer. The sink reads the supported
        /// dispersions through that object rather than receiving an array.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SupportedDispersionsChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterDispersionCollection pIEnergyFilterDispersionCollection);

        /// <summary>
        /// The bool has no MarshalAs, so the COM interop default applies: a two-byte VARIANT_BOOL,
        /// where true is -1 and false is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void IlluminateDetectorUniformlyChanged(
                [In] bool IlluminateDetectorUniformlyChanged);

        /// <summary>
        /// Another VARIANT_BOOL flag in the slot right after IlluminateDetectorUniformlyChanged.
        /// Both take bool, so swapping their order would still bind but deliver each flag to the
        /// wrong handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SupportsIlluminateDetectorUniformlyChanged(
                [In] bool SupportsIlluminateDetectorUniformly);

        /// <summary>
        /// The double travels by value as an eight-byte IEEE value, with no conversion on the way.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PrismEnergyShiftChanged(
                [In] double Value);

        /// <summary>
        /// Same double-by-value shape as PrismEnergyShiftChanged. Its separate slot is what keeps
        /// the two energy shifts apart at the receiver.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HighTensionEnergyShiftChanged(
                [In] double Value);

        /// <summary>
        /// Passes the collection interface as an interface pointer, in the same way
        /// SupportedDispersionsChanged does.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SupportedMagnificationsChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterMagnificationCollection pICollection);

        /// <summary>
        /// Delivers a single magnification object as an interface pointer, in the slot after the
        /// collection callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MagnificationChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterMagnification pIMagnification);

        /// <summary>
        /// Its bool signature matches IsAvailableChanged, so only the slot position tells the two
        /// availability callbacks apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HighTensionEnergyShiftIsAvailableChanged(
                [In] bool IsAvailable);

        /// <summary>
        /// The last slot. Appending a new method after it leaves every earlier slot in place,
        /// whereas inserting one elsewhere shifts the slots that follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HighTensionEnergyShiftSettled(
                [In] double energyShift);

    }

    /// <summary>
    /// InterfaceIsIDispatch means calls arrive through IDispatch::Invoke and are matched by DispId,
    /// not by position, so each DispId below must match the one the server raises. FDispatchable
    /// marks the interface as dispatch-based. The method order and signatures mirror
    /// _IEnergyFilterEventsVtbl, and the DispIds 0 through 13 mirror _tagEnergyFilterEventIds one
    /// for one.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute, System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)), System.Runtime.InteropServices.GuidAttribute("22B07A28-9387-4F56-831E-2CE0AD33E2AA"), System.Reflection.DefaultMember("IsAvailableChanged")]
    public interface _IEnergyFilterEvents {
        /// <summary>
        /// DispId 0 is DISPID_VALUE in Automation, which agrees with DefaultMember naming this
        /// method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void IsAvailableChanged(
                [In] bool IsAvailable);
        
        /// <summary>
        /// DispId 1 equals dispid_IEnergyFilterEvents_ModeChanged, so the enum can be used to
        /// identify this event when dispatching by number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ModeChanged(
                [In, System.Runtime.InteropServices.ComAliasNameAttribute("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);
        
        /// <summary>
        /// DispId 2, matching dispid_IEnergyFilterEvents_ApertureChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ApertureChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterAperture pIEnergyFilterAperture);
        
        /// <summary>
        /// DispId 3, matching dispid_IEnergyFilterEvents_DispersionChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DispersionChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterDispersion pIEnergyFilterDispersion);
        
        /// <summary>
        /// DispId 4, matching dispid_IEnergyFilterEvents_ActiveDriftTubeSettingChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ActiveDriftTubeSettingChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] EnergyFilterDriftTubeSetting pIEnergyFilterDriftTubeSetting);
        
        /// <summary>
        /// DispId 5, matching dispid_IEnergyFilterEvents_SupportedDispersionsChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SupportedDispersionsChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterDispersionCollection pIEnergyFilterDispersionCollection);
        
        /// <summary>
        /// DispId 6, matching dispid_IEnergyFilterEvents_IlluminateDetectorUniformlyChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void IlluminateDetectorUniformlyChanged(
                [In] bool IlluminateDetectorUniformlyChanged);
        
        /// <summary>
        /// DispId 7, matching
        /// dispid_IEnergyFilterEvents_SupportsIlluminateDetectorUniformlyChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SupportsIlluminateDetectorUniformlyChanged(
                [In] bool SupportsIlluminateDetectorUniformly);
        
        /// <summary>
        /// DispId 8, matching dispid_IEnergyFilterEvents_PrismEnergyShiftChanged. Over IDispatch
        /// the double arrives inside a VARIANT and is unpacked before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PrismEnergyShiftChanged(
                [In] double Value);
        
        /// <summary>
        /// DispId 9, matching dispid_IEnergyFilterEvents_HighTensionEnergyShiftChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HighTensionEnergyShiftChanged(
                [In] double Value);
        
        /// <summary>
        /// DispId 10, matching dispid_IEnergyFilterEvents_SupportedMagnificationsChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SupportedMagnificationsChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterMagnificationCollection pICollection);
        
        /// <summary>
        /// DispId 11, matching dispid_IEnergyFilterEvents_MagnificationChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MagnificationChanged(
                [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterMagnification pIMagnification);
        
        /// <summary>
        /// DispId 12, matching dispid_IEnergyFilterEvents_HighTensionEnergyShiftIsAvailableChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HighTensionEnergyShiftIsAvailableChanged(
                [In] bool IsAvailable);
        
        /// <summary>
        /// DispId 13 is the highest here and matches
        /// dispid_IEnergyFilterEvents_HighTensionEnergyShiftSettled. An added event needs an unused
        /// DispId here and the same value in the enum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HighTensionEnergyShiftSettled(
                [In] double energyShift);
    }

    /// <summary>
    /// Vtable form of the single ValueChanged callback, which occupies the first slot after
    /// IUnknown. Its GUID differs from the dispatch form, so a sink is bound to one form or the
    /// other by interface ID.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute, System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)), System.Runtime.InteropServices.GuidAttribute("C6CA979F-656D-4752-9FBD-7E41BB689CC9"), System.Reflection.DefaultMember("ValueChanged")]
    public interface _IEnergyFilterZeroLossPeakCalibrationEventsVtbl {
        /// <summary>
        /// Same PreserveSig and InternalCall pairing as the energy filter callbacks.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ValueChanged(
                [In] double Value);
    }

    /// <summary>
    /// Dispatch form of the same callback. Its DispId 0 equals
    /// dispid_IEnergyFilterZeroLossPeakCalibrationEvents_ValueChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute, System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)), System.Runtime.InteropServices.GuidAttribute("ADCFF2B4-5FB5-43AF-B429-1BFE58A88E09"), System.Reflection.DefaultMember("ValueChanged")]
    public interface _IEnergyFilterZeroLossPeakCalibrationEvents {
        /// <summary>
        /// DispId 0 doubles as DISPID_VALUE, in line with DefaultMember naming ValueChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ValueChanged(
                [In] double Value);
    }

    /// <summary>
    /// Dispatch interface for the slit callbacks. Its DispIds 0 through 3 mirror
    /// _tagEnergyFilterSlitEventIds, and the method order mirrors _IEnergyFilterSlitEventsVtbl.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute, System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)), System.Runtime.InteropServices.GuidAttribute("42C4C93F-7ABE-41D1-94ED-60B6339DD88D"), System.Reflection.DefaultMember("InsertionStateChanged")]
    public interface _IEnergyFilterSlitEvents {
        /// <summary>
        /// DispId 0 corresponds to dispid_IEnergyFilterSlitEvents_InsertionStateChanged, and
        /// DefaultMember names this method as the default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void InsertionStateChanged(
                [In] bool IsInserted);
        
        /// <summary>
        /// DispId 1, matching dispid_IEnergyFilterSlitEvents_WidthChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WidthChanged(
                [In] double Width);
        
        /// <summary>
        /// DispId 2, matching dispid_IEnergyFilterSlitEvents_CenterChanged. Width and center share
        /// the double signature, so only the DispId separates them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CenterChanged(
                [In] double Center);
        
        /// <summary>
        /// DispId 3, matching dispid_IEnergyFilterSlitEvents_AvailabilityChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3),
         MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AvailabilityChanged(
                [In] bool IsAvailable);
    }

    /// <summary>
    /// Vtable form of the slit callbacks. Its slots follow the same order as the dispatch form:
    /// insertion state, width, center, availability.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute, System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)), System.Runtime.InteropServices.GuidAttribute("1C2D492C-8E9D-4442-8731-833ECEBE84CA"), System.Reflection.DefaultMember("InsertionStateChanged")]
    public interface _IEnergyFilterSlitEventsVtbl {
        /// <summary>
        /// First slot after IUnknown. Reordering these four methods would misroute the callbacks,
        /// because WidthChanged and CenterChanged share a signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void InsertionStateChanged(
                [In] bool IsInserted);
        
        /// <summary>
        /// Second slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WidthChanged(
                [In] double Width);
        
        /// <summary>
        /// Third slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CenterChanged(
                [In] double Center);
        
        /// <summary>
        /// Fourth and last slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AvailabilityChanged(
                [In] bool IsAvailable);
    }

    /// <summary>
    /// Vtable form of the drift-tube setting's ValueChanged. The Guid attribute comes first in the
    /// list here, but attribute order has no effect on binding.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute, System.Runtime.InteropServices.GuidAttribute("8F9DF1B2-7405-4812-B131-A9297B810BEC"), System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)), System.Reflection.DefaultMember("ValueChanged")]
    public interface _IEnergyFilterDriftTubeSettingEventsVtbl {
        /// <summary>
        /// Single slot after IUnknown. Its counterpart in _tagEnergyFilterDriftTubeSettingEventIds
        /// has the value 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ValueChanged(
                [In] double Value);
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of any exported type library. Its parameter
    /// carries the same MarshalAs as the interface method it mirrors, so a handler sees the same
    /// interface-pointer argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_ActiveDriftTubeSettingChangedEventHandler([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] EnergyFilterDriftTubeSetting pIEnergyFilterDriftTubeSetting);

    /// <summary>
    /// Delegate shaped like ApertureChanged, with interface-pointer marshaling kept on the
    /// parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_ApertureChangedEventHandler([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterAperture pIEnergyFilterAperture);

    /// <summary>
    /// Delegate shaped like DispersionChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_DispersionChangedEventHandler([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterDispersion pIEnergyFilterDispersion);

    /// <summary>
    /// Delegate taking the double from HighTensionEnergyShiftChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_HighTensionEnergyShiftChangedEventHandler([In] double Value);

    /// <summary>
    /// Delegate taking the VARIANT_BOOL flag from HighTensionEnergyShiftIsAvailableChanged, which
    /// arrives as a managed bool.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_HighTensionEnergyShiftIsAvailableChangedEventHandler([In] bool IsAvailable);

    /// <summary>
    /// Delegate shaped like HighTensionEnergyShiftSettled, carrying the energyShift double.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_HighTensionEnergyShiftSettledEventHandler([In] double energyShift);

    /// <summary>
    /// Delegate whose parameter name repeats the callback's own name, as in the interface
    /// declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_IlluminateDetectorUniformlyChangedEventHandler([In] bool IlluminateDetectorUniformlyChanged);

    /// <summary>
    /// Delegate shaped like IsAvailableChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_IsAvailableChangedEventHandler([In] bool IsAvailable);

    /// <summary>
    /// Delegate shaped like MagnificationChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_MagnificationChangedEventHandler([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterMagnification pIMagnification);

    /// <summary>
    /// Delegate shaped like ModeChanged. It keeps ComAliasName, which leaves the parameter's
    /// marshaling unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_ModeChangedEventHandler([In, System.Runtime.InteropServices.ComAliasNameAttribute("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);

    /// <summary>
    /// Delegate taking the double from PrismEnergyShiftChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_PrismEnergyShiftChangedEventHandler([In] double Value);

    /// <summary>
    /// Delegate receiving the dispersion collection as an interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_SupportedDispersionsChangedEventHandler([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterDispersionCollection pIEnergyFilterDispersionCollection);
    
    /// <summary>
    /// Delegate receiving the magnification collection as an interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_SupportedMagnificationsChangedEventHandler([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterMagnificationCollection pICollection);
    
    /// <summary>
    /// Delegate shaped like SupportsIlluminateDetectorUniformlyChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterEvents_SupportsIlluminateDetectorUniformlyChangedEventHandler([In] bool SupportsIlluminateDetectorUniformly);

    /// <summary>
    /// Slit delegate, shaped like AvailabilityChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterSlitEvents_AvailabilityChangedEventHandler([In] bool IsAvailable);
    
    /// <summary>
    /// Slit delegate carrying the center as a double.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterSlitEvents_CenterChangedEventHandler([In] double Center);
    
    /// <summary>
    /// Slit delegate carrying the inserted flag.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterSlitEvents_InsertionStateChangedEventHandler([In] bool IsInserted);
    
    /// <summary>
    /// Slit delegate carrying the width as a double.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterSlitEvents_WidthChangedEventHandler([In] double Width);
    
    /// <summary>
    /// Delegate for the single calibration ValueChanged callback.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterZeroLossPeakCalibrationEvents_ValueChangedEventHandler([In] double Value);
    
    /// <summary>
    /// Delegate for the drift-tube ValueChanged callback. It has the same shape as the calibration
    /// delegate, but the two are distinct types, so neither can stand in for the other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IEnergyFilterDriftTubeSettingEvents_ValueChangedEventHandler([In] double Value);

    /// <summary>
    /// FHidden hides this enum from type browsers. The int values cross COM unchanged, so 0 and 1
    /// must match the server's numbering.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
    public enum _tagEnergyFilterMode : int {
        
        /// <summary>
        /// Zero is also default(_tagEnergyFilterMode), so an unset value reads as Imaging.
        /// </summary>
        EnergyFilterMode_Imaging = 0,
        
        EnergyFilterMode_Spectroscopy = 1,
    }

    /// <summary>
    /// Named constants for the energy filter event DispIds, kept equal to the DispIdAttribute
    /// values in _IEnergyFilterEvents.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
    public enum _tagEnergyFilterEventIds : int {
        
        dispid_IEnergyFilterEvents_IsAvailableChanged = 0,
        
        dispid_IEnergyFilterEvents_ModeChanged = 1,
        
        dispid_IEnergyFilterEvents_ApertureChanged = 2,
        
        dispid_IEnergyFilterEvents_DispersionChanged = 3,
        
        dispid_IEnergyFilterEvents_ActiveDriftTubeSettingChanged = 4,
        
        dispid_IEnergyFilterEvents_SupportedDispersionsChanged = 5,
        
        dispid_IEnergyFilterEvents_IlluminateDetectorUniformlyChanged = 6,
        
        dispid_IEnergyFilterEvents_SupportsIlluminateDetectorUniformlyChanged = 7,
        
        dispid_IEnergyFilterEvents_PrismEnergyShiftChanged = 8,
        
        dispid_IEnergyFilterEvents_HighTensionEnergyShiftChanged = 9,
        
        dispid_IEnergyFilterEvents_SupportedMagnificationsChanged = 10,
        
        dispid_IEnergyFilterEvents_MagnificationChanged = 11,
        
        dispid_IEnergyFilterEvents_HighTensionEnergyShiftIsAvailableChanged = 12,
        
        dispid_IEnergyFilterEvents_HighTensionEnergyShiftSettled = 13,
    }

    /// <summary>
    /// Named constants for the slit event DispIds, from 0 to 3.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
    public enum _tagEnergyFilterSlitEventIds : int {
        
        dispid_IEnergyFilterSlitEvents_InsertionStateChanged = 0,
        
        dispid_IEnergyFilterSlitEvents_WidthChanged = 1,
        
        dispid_IEnergyFilterSlitEvents_CenterChanged = 2,
        
        dispid_IEnergyFilterSlitEvents_AvailabilityChanged = 3,
    }

    /// <summary>
    /// Holds the one DispId of the calibration event.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
    public enum _tagEnergyFilterZeroLossPeakCalibrationEventIds : int {
        
        dispid_IEnergyFilterZeroLossPeakCalibrationEvents_ValueChanged = 0,
    }

    /// <summary>
    /// Holds the one DispId of the drift-tube setting event.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
    public enum _tagEnergyFilterDriftTubeSettingEventIds : int {
        
        dispid_IEnergyFilterDriftTubeSettingEvents_ValueChanged = 0,
    }

    /// <summary>
    /// Unlike the enums above, this one has no FHidden flag. Its values travel as int.
    /// </summary>
    public enum _tagEnergyFilterShutterState : int {
        
        /// <summary>
        /// Zero is default(_tagEnergyFilterShutterState), so an unset field reads as Unknown rather
        /// than Open or Closed.
        /// </summary>
        EnergyFilterShutterState_Unknown = 0,
        
        EnergyFilterShutterState_Open = 1,
        
        EnergyFilterShutterState_Closed = 2,
    }

    /// <summary>
    /// Two-state int enum whose name is used as it stands.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomEnergyFilterTypeLib_0001_0127_0001 : int {
        
        /// <summary>
        /// Zero is the default value, so an unset field reads as Idle.
        /// </summary>
        FilterOpticsState_Idle = 0,
        
        FilterOpticsState_Normalizing = 1,
    }

    /// <summary>
    /// ComImport with a Guid makes this a COM class. Constructing it with new asks COM to create
    /// the object registered under that CLSID, and a COMException is thrown if creation fails.
    /// ClassInterfaceType.None generates no class interface, so callers reach members through
    /// IEnergyShift or energyShift.
    /// </summary>
    [ComImport, 
     Guid("FA1B913C-2913-4F64-BFCD-A14B1813F475"), 
     ClassInterface(ClassInterfaceType.None)]
    public class energyShiftClass : IEnergyShift, energyShift
    {
        /// <summary>
        /// extern with InternalCall leaves the body to the runtime, which forwards the call to the
        /// underlying COM object and returns its double result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double TotalEnergyShift();
    }
}
