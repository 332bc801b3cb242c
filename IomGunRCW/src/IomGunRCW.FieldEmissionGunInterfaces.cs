/*
 * Declares managed views of the COM interfaces of a native field emission gun, so .NET code can
 * call it through the runtime callable wrapper. The interfaces cover the gun's state, status,
 * flashing, extraction voltage, focus index, readouts, gun info and source. IFieldEmissionGun2
 * hands out each subsystem as a bare IUnknown object, and a caller casts it to one of the
 * interfaces here; the cast makes the runtime call QueryInterface with that interface's Guid. The
 * *Events interfaces list callbacks the native side makes on a sink, and the ComVisible(false)
 * delegates copy each callback's signature for managed event handlers. Several interfaces come in
 * a plain and a "2" form with different Guids, so each form is requested and answered on its own.
 */
namespace IomGunRCW {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// InterfaceIsIUnknown makes this a vtable-only interface, so each member's slot is its
    /// position after the three IUnknown slots: the Status getter is slot 3, State is 4 and so on
    /// up to GunInfo at slot 9. Inserting, removing or reordering a member shifts every later slot,
    /// and calls then reach the wrong native method. DispIds play no part in these vtable calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DFCFD7EA-F9B9-4192-8E3A-A9FF789E3330")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGun2 {
        
        /// <summary>
        /// The native IUnknown pointer comes back wrapped as object, and a null pointer arrives as
        /// null. Casting the object to an interface from this file triggers QueryInterface. If the
        /// native object does not support that Guid, a direct cast throws InvalidCastException,
        /// while an "as" cast yields null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        object Status {
            // No PreserveSig is set, so the native getter has the form HRESULT get(IUnknown**
            // retval). A failing HRESULT is raised as a managed exception, and the retval becomes
            // the property value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
        
        /// <summary>
        /// The same rules as Status apply. This getter is slot 4, and its object type is whatever
        /// interface the caller asks for in the cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        object State {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
        
        /// <summary>
        /// Slot 5. Whether IFieldEmissionGunFlashing, IFieldEmissionGunFlashing2 or both answer a
        /// cast on this object is decided by the native object, so test with "as" when unsure.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        object Flashing {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
        
        /// <summary>
        /// Slot 6. The returned object can be tried against IFieldEmissionGunExtraction and
        /// IFieldEmissionGunExtraction2; each is a separate QueryInterface, and success for one
        /// says nothing about the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
        object Extraction {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
        
        /// <summary>
        /// Slot 7. Each read makes a new native call, so callers that need the object repeatedly
        /// can keep the result instead of reading the property again.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678276)]
        object Focus {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
        
        /// <summary>
        /// Slot 8. The readouts callbacks are defined on the events interfaces below, not on an
        /// interface this object is known to implement.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678277)]
        object Readouts {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
        
        /// <summary>
        /// The last slot, 9. A new member for this interface would have to go after it to leave
        /// slots 3–8 in place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678278)]
        object GunInfo {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
    }
    
    /// <summary>
    /// FNonExtensible and FOleAutomation are type-library flags. They say that members are not
    /// added at run time and that only automation-compatible types are used. Neither flag changes
    /// how the runtime lays out the two slots: SetTargetVoltage at 3 and WaitForVoltageSettled at
    /// 4.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5376BC72-1802-4CE4-8C5E-A4024DC56FF6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunExtraction {
        
        /// <summary>
        /// The double is passed by value, giving the native form HRESULT SetTargetVoltage(double).
        /// A failing HRESULT, for example for a value the native side rejects, surfaces as an
        /// exception here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTargetVoltage([In()] double value);
        
        /// <summary>
        /// The native form is HRESULT WaitForVoltageSettled(double* retval), and the retval becomes
        /// the return value. The call is synchronous, so the calling thread is held until the
        /// native method returns, however long that takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double WaitForVoltageSettled();
    }
    
    /// <summary>
    /// The members and their order match IFieldEmissionGunExtraction exactly, but the Guid differs.
    /// The runtime treats the two as unrelated interfaces, so a wrapper cast to one cannot be used
    /// as the other.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C8D75685-A222-49E0-8B26-A72D83B07522")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunExtraction2 {
        
        /// <summary>
        /// Slot 3, the same native form as the first extraction interface's SetTargetVoltage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTargetVoltage([In()] double value);
        
        /// <summary>
        /// Slot 4. It returns the retval double, and a failure HRESULT is thrown instead of
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double WaitForVoltageSettled();
    }
    
    /// <summary>
    /// The native object calls these methods on a sink. A managed class that implements this
    /// interface must keep the Guid and the slot order: VoltageSettled at 3, RangeChanged at 4 and
    /// TargetVoltageChanged at 5.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3B86E172-147B-437B-A5C0-D4DE0ED552DB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunExtractionEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void VoltageSettled([In()] double value);
        
        /// <summary>
        /// MarshalAs(Interface) passes the argument as an interface pointer. The handler receives
        /// it wrapped for managed use, typed as RangeFloat.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RangeChanged([In()] [MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.RangeFloat pValue);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TargetVoltageChanged([In()] double value);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1258926E-6E83-4B4B-805C-0E56A3D7E511")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunExtractionEvents2 {
        
        /// <summary>
        /// The first three callbacks sit in the same slots (3–5) as in
        /// IFieldEmissionGunExtractionEvents, so one class can implement both by sharing method
        /// bodies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void VoltageSettled([In()] double value);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RangeChanged([In()] [MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.RangeFloat pValue);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TargetVoltageChanged([In()] double value);
        
        /// <summary>
        /// This is the only callback that exists solely in the "2" form. It sits in slot 6, after
        /// the shared ones, and keeping it last leaves the earlier slots matching the first events
        /// interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OptimalVoltageChanged([In()] double value);
    }
    
    /// <summary>
    /// Each delegate copies the parameters and marshaling attributes of one sink method, named as
    /// interface, underscore, callback name and "EventHandler". ComVisible(false) keeps the
    /// delegate types out of COM exposure.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunExtractionEvents2_OptimalVoltageChangedEventHandler([In()] double value);
    
    /// <summary>
    /// This keeps the same MarshalAs(Interface) on its RangeFloat parameter as the sink method. A
    /// handler with this signature can therefore receive the argument unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunExtractionEvents2_RangeChangedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.RangeFloat pValue);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunExtractionEvents2_TargetVoltageChangedEventHandler([In()] double value);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunExtractionEvents2_VoltageSettledEventHandler([In()] double value);
    
    /// <summary>
    /// This is the delegate for the first events interface's RangeChanged. Its signature is
    /// identical to the "2" version, but the two delegate types are distinct and cannot be assigned
    /// to each other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunExtractionEvents_RangeChangedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.RangeFloat pValue);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunExtractionEvents_TargetVoltageChangedEventHandler([In()] double value);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunExtractionEvents_VoltageSettledEventHandler([In()] double value);
    
    /// <summary>
    /// Unlike the extraction interfaces, this interface lacks the FNonExtensible flag. Its slot
    /// order is StartHighTemperatureFlashing 3, StartLowTemperatureFlashing 4,
    /// WaitForFlashingCompleted 5 and the AdvisedFlashing getter 6.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6C6D045C-B80F-4AAD-A77C-C6208E05087B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunFlashing {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartHighTemperatureFlashing();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartLowTemperatureFlashing();
        
        /// <summary>
        /// Returns no value, so only a failing HRESULT, raised as an exception, tells the caller
        /// something went wrong.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForFlashingCompleted();
    
        /// <summary>
        /// Declared after the methods, so its getter takes slot 6. Moving it above them would swap
        /// native entry points.
        /// </summary>
        enFegFlashingType AdvisedFlashing { get; }
    }
    
    /// <summary>
    /// It has the same three methods in the same slots, 3–5, but no AdvisedFlashing getter. The
    /// advised type is also carried by the AdvisedFlashingChanged callback of both flashing events
    /// interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("890BB3FF-7A34-4F70-86A0-00EDD6B481E4")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunFlashing2 {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartHighTemperatureFlashing();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartLowTemperatureFlashing();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForFlashingCompleted();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("EFFAD3EB-744E-4360-8FCF-BE09B0B155AF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunFlashingEvents {
        
        /// <summary>
        /// ComAliasName records the type-library alias of the enum type and does not change
        /// marshaling. The enum crosses as its underlying integer value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AdvisedFlashingChanged([In()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enFegFlashingType")] enFegFlashingType val);
        
        /// <summary>
        /// The count arrives as a 32-bit int by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighTemperatureFlashingCountChanged([In()] int val);
        
        /// <summary>
        /// With no MarshalAs, a bool in a COM interface method is marshaled as VARIANT_BOOL: 0
        /// reads as false and any nonzero value as true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FlashingCompleted([In()] bool val);
    }
    
    /// <summary>
    /// Slots 3–5 match IFieldEmissionGunFlashingEvents. PostLowTemperatureFlashingActionChanged is
    /// added as slot 6.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DA4052E5-A93B-4A3E-98B3-717A8CB42915")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunFlashingEvents2 {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AdvisedFlashingChanged([In()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enFegFlashingType")] enFegFlashingType val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighTemperatureFlashingCountChanged([In()] int val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FlashingCompleted([In()] bool val);
        
        /// <summary>
        /// Like the other enum callbacks, the value crosses as its integer, and ComAliasName only
        /// records the alias name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PostLowTemperatureFlashingActionChanged([In()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enPostFlashingAction")] enPostFlashingAction val);
    }
    
    /// <summary>
    /// The "2" delegates cover all four callbacks of IFieldEmissionGunFlashingEvents2. The plain
    /// set below has only three, as its interface has no PostLowTemperatureFlashingActionChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunFlashingEvents2_AdvisedFlashingChangedEventHandler([In()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enFegFlashingType")] enFegFlashingType val);
    
    /// <summary>
    /// The bool parameter has no MarshalAs, matching the sink method, so handlers see the same
    /// true/false reading.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunFlashingEvents2_FlashingCompletedEventHandler([In()] bool val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunFlashingEvents2_HighTemperatureFlashingCountChangedEventHandler([In()] int val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunFlashingEvents2_PostLowTemperatureFlashingActionChangedEventHandler([In()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enPostFlashingAction")] enPostFlashingAction val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunFlashingEvents_AdvisedFlashingChangedEventHandler([In()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enFegFlashingType")] enFegFlashingType val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunFlashingEvents_FlashingCompletedEventHandler([In()] bool val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunFlashingEvents_HighTemperatureFlashingCountChangedEventHandler([In()] int val);
    
    /// <summary>
    /// The slots are StartFocusing 3, WaitForFocused 4 and the FocusIndex getter 5.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AEAD98D0-B235-4706-9CAD-3315F98D2B0F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunFocusIndex {
        
        /// <summary>
        /// FegFocusIndex is passed by value as marked [In]. A failure HRESULT from the native side
        /// throws here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartFocusing([In()] FegFocusIndex value);
        
        /// <summary>
        /// Takes and returns nothing, so success is only the absence of an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForFocused();
    
        /// <summary>
        /// The third slot, after the two methods. The native form is HRESULT
        /// get_FocusIndex(FegFocusIndex* retval).
        /// </summary>
        FegFocusIndex FocusIndex { get; }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1712E144-0915-4FD1-9585-CCFD996DBA52")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunFocusIndexEvents {
        
        /// <summary>
        /// The parameter shares its name with the FocusIndex property, but here it is just the
        /// value passed to the sink.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FocusIndexChanged([In()] FegFocusIndex FocusIndex);
        
        /// <summary>
        /// A callback with no arguments, so a handler learns only that the event happened.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Focused();
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunFocusIndexEvents_FocusIndexChangedEventHandler([In()] FegFocusIndex FocusIndex);
    
    /// <summary>
    /// Parameterless, matching Focused.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunFocusIndexEvents_FocusedEventHandler();
    
    /// <summary>
    /// A single getter in slot 3, returning an enum through the retval.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5BE81BFE-4C05-4B9F-B41F-BFA15880C94B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunInfo {
        
        /// <summary>
        /// The DispId value repeats Status's DispId in IFieldEmissionGun2. This causes no conflict,
        /// since each interface has its own numbering and vtable calls ignore DispIds anyway.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enFieldEmissionGunTipType")]
        enFieldEmissionGunTipType TipType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enFieldEmissionGunTipType")]
            get;
        }
    }
    
    /// <summary>
    /// The slots are BeamCurrentChanged 3, EmissionCurrentChanged 4 and TemperatureChanged 5.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B5C38DAA-AFE1-4F51-A4D6-86180B3C960C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunReadoutsEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeamCurrentChanged([In()] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EmissionCurrentChanged([In()] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TemperatureChanged([In()] double val);
    }
    
    /// <summary>
    /// ExtractorVoltageChanged is inserted at slot 5, so TemperatureChanged moves from slot 5 in
    /// IFieldEmissionGunReadoutsEvents to slot 6 here. A sink built for one interface cannot stand
    /// in for the other.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6A6DD0B8-8E98-4030-9092-C834A8DD9319")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunReadoutsEvents2 {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeamCurrentChanged([In()] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EmissionCurrentChanged([In()] double val);
        
        /// <summary>
        /// Sits between EmissionCurrentChanged and TemperatureChanged. Moving it to the end would
        /// change which native call reaches which method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExtractorVoltageChanged([In()] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TemperatureChanged([In()] double val);
    }
    
    /// <summary>
    /// These four delegates match IFieldEmissionGunReadoutsEvents2, and the three plain ones below
    /// match the first readouts interface. Each takes one double by value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunReadoutsEvents2_BeamCurrentChangedEventHandler([In()] double val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunReadoutsEvents2_EmissionCurrentChangedEventHandler([In()] double val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunReadoutsEvents2_ExtractorVoltageChangedEventHandler([In()] double val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunReadoutsEvents2_TemperatureChangedEventHandler([In()] double val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunReadoutsEvents_BeamCurrentChangedEventHandler([In()] double val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunReadoutsEvents_EmissionCurrentChangedEventHandler([In()] double val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunReadoutsEvents_TemperatureChangedEventHandler([In()] double val);
    
    /// <summary>
    /// Seven methods take slots 3–9 in declaration order, followed by RemainingRampingTime at 10
    /// and State at 11.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1A4E09F7-27C8-4B46-990F-25ECDF3548A5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunState {
        
        /// <summary>
        /// Each Start* method returns once the native call returns. The matching WaitFor* calls
        /// (WaitForPoweredOn, WaitForPoweredOff, WaitForOperate) are separate native calls that
        /// hold the calling thread until they return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartPoweringOn();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForPoweredOn();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartPoweringOff();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForPoweredOff();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartRampingUp();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartRampingDown();
        
        /// <summary>
        /// No WaitFor method is declared for ramping down. After StartRampingDown, callers would
        /// need State or StateChanged to follow progress.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForOperate();
    
        /// <summary>
        /// Read as a double, while the RemainingRampingTimeChanged callback carries an int. A
        /// poller and an event handler therefore receive the value in different numeric types.
        /// </summary>
        double RemainingRampingTime { get; }
        /// <summary>
        /// Returns the gun state enum. This differs from IFieldEmissionGun2.State, which returns an
        /// untyped IUnknown object.
        /// </summary>
        enFieldEmissionGunState State { get; }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("27E48A6C-4252-4DA0-9CF2-9882F7D7FCCA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunStateEvents {
        
        /// <summary>
        /// The new state arrives as the enum's integer value. ComAliasName only names the alias.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StateChanged([In()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enFieldEmissionGunState")] enFieldEmissionGunState val);
        
        /// <summary>
        /// Carries the remaining time as a 32-bit int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemainingRampingTimeChanged([In()] int val);
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunStateEvents_RemainingRampingTimeChangedEventHandler([In()] int val);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunStateEvents_StateChangedEventHandler([In()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enFieldEmissionGunState")] enFieldEmissionGunState val);
    
    /// <summary>
    /// A single-callback sink with StatusChanged in slot 3.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C2FF9E84-99F3-4616-A311-280AF9F28798")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionGunStatusEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StatusChanged([In()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enOperableStatus")] enOperableStatus val);
    }
    
    /// <summary>
    /// The delegate mirrors StatusChanged, including its ComAliasName on the enum parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFieldEmissionGunStatusEvents_StatusChangedEventHandler([In()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enOperableStatus")] enOperableStatus val);
    
    /// <summary>
    /// Declares ISource as its base. The members written here keep their declared order:
    /// SetHighVoltageAsync, SetHighVoltageOn, SetHighVoltageOff, MeasureHighVoltage,
    /// GetHighVoltageRange, StartFeg, StopFeg, then the RemainingStartTime getter.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("33D55AB4-C494-4F2D-B0EE-DFA0FF347667")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldEmissionSource : ISource {
        
        /// <summary>
        /// The double target is passed by value. As with the other methods, a failing HRESULT is
        /// thrown rather than returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHighVoltageAsync([In()] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHighVoltageOn();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHighVoltageOff();
        
        /// <summary>
        /// The native form is HRESULT MeasureHighVoltage(double* retval), and the retval becomes
        /// the returned double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double MeasureHighVoltage();
        
        /// <summary>
        /// The native form is HRESULT GetHighVoltageRange(double* pMin, double* pMax). For example,
        /// a native call that writes 1 and 30 gives pMin == 1 and pMax == 30. If the call throws,
        /// neither out value should be used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetHighVoltageRange(out double pMin, out double pMax);
        
        /// <summary>
        /// Takes no arguments. Success is only the absence of an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartFeg();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StopFeg();
    
        /// <summary>
        /// The getter comes last among the members declared here, so any new member added after it
        /// leaves the earlier slots unchanged.
        /// </summary>
        double RemainingStartTime { get; }
    }
}
