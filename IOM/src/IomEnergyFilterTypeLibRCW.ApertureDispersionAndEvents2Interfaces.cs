/*
 * Declares COM interop views of an energy filter's apertures, dispersions and drift tube settings,
 * plus the callback interfaces and delegates through which changes are reported. Every member is a
 * bodiless getter or method that the runtime forwards to the wrapped COM object, so no managed
 * logic runs here. Items are reached through collection interfaces that expose Count, a default
 * indexer and an enumerator. The event interface hands the "2" item and collection views back to
 * the receiver. Interfaces and members must keep their declared order, GUIDs and marshaling so
 * that vtable slots and data layout match the native side.
 */
namespace IOM {
    /// <summary>
    /// Dual aperture view: callers can bind early through the vtable or late through IDispatch by
    /// DispId. FNonExtensible in the type library flags means late-bound callers see only the
    /// members declared here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("973CD92C-EC5C-4726-9D09-8036B8710148")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)))]
    public interface IEnergyFilterAperture {
        
        /// <summary>
        /// The property and its getter carry the same DispId, so late-bound and early-bound reads
        /// reach one native member. The Guid comes back by value as a 16-byte struct.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        System.Guid Type {
            // InternalCall with MethodCodeType.Runtime leaves the accessor without a managed body;
            // the runtime routes the call to the matching native method.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Marshaled as a BSTR, so the runtime copies the text into a managed string and releases
        /// the native buffer; callers never manage BSTR lifetime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        string Name {
            // The return marshaling attribute sits on the accessor because it governs the getter's
            // return value, not the property as a whole.
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Passed as a plain double with no conversion; nothing in this code enforces a unit or
        /// range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        double Diameter {
            // Only a getter is declared, so managed code cannot change the diameter through this
            // view.
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// Aperture view bound only through the vtable, with no IDispatch, so its DispIds play no part
    /// in early-bound calls. It declares the same three getters as IEnergyFilterAperture but under
    /// its own GUID. A cast between the two issues QueryInterface and succeeds only if the COM
    /// object answers for that GUID. FOleAutomation limits members to automation-compatible types.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("26FA76C4-D145-4381-9BC1-6A4581756E45")]
    public interface IEnergyFilterAperture2 {
        
        /// <summary>
        /// Declaration order Type, Name, Diameter fixes the vtable slots that follow IUnknown's
        /// methods; reordering or inserting a member would call the wrong native method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        System.Guid Type {
            [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Second slot; the string is marshaled the same way as in the dual view, so both views
        /// yield equal managed strings for the same aperture.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Third slot; as a double it crosses the boundary unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        double Diameter {
            [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// Dual collection of apertures. Because it derives from IEnumerable, it can be passed wherever
    /// IEnumerable is expected and iterated with foreach.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7C642F82-AB3A-4215-A847-9EFD19425D1B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)))]
    public interface IEnergyFilterApertureCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard new-enum member; the custom marshaler wraps the returned
        /// IEnumVARIANT in an IEnumerator. The new modifier hides IEnumerable.GetEnumerator, so
        /// both call paths reach this native method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes the indexer the default member for late-bound callers. Items come back as
        /// IEnergyFilterAperture, not the "2" view. The COM object decides the index base and what
        /// counts as out of range; because PreserveSig is not set, a failing HRESULT surfaces as an
        /// exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        IEnergyFilterAperture this[int index] {
            // Interface marshaling gives the caller a managed wrapper around the returned
            // interface pointer for each read.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Each read of Count is a call into the COM object. A loop that tests Count on every pass
        /// makes one such call per iteration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// Dual dispersion view. Name comes first here and there is no Type member, so its slots differ
    /// from the aperture interfaces even though both expose a string Name.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8FE6D560-D561-4288-8EF2-1A73CBC29227")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)))]
    public interface IEnergyFilterDispersion {
        
        /// <summary>
        /// Returned as a BSTR and converted to a managed string, as with the aperture Name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The dispersion value crosses the boundary as an unconverted double.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        double Dispersion {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// A bool in a COM interface member is marshaled by default as a VARIANT_BOOL and converted
        /// to a managed bool on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        bool SlitInFocus {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// Vtable-only counterpart of IEnergyFilterDispersion with its own GUID. DispersionChanged and
    /// the "2" dispersion collection hand out this view, not the dual one.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D7D44964-9533-4CAF-B0E7-564686D4E176")]
    public interface IEnergyFilterDispersion2 {
        
        /// <summary>
        /// First vtable slot after IUnknown; keep it ahead of Dispersion and SlitInFocus.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Second slot; the double is returned unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        double Dispersion {
            [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Third slot; converted from VARIANT_BOOL like the dual view's SlitInFocus.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        bool SlitInFocus {
            [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// Dual collection of dispersions, built on the same pattern as the aperture collection: a
    /// new-enum enumerator, a default indexer and Count.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("755CD632-68F2-4DE4-A126-733D00FD2AD6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)))]
    public interface IEnergyFilterDispersionCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// IEnumVARIANT from the COM object is turned into an IEnumerator, so foreach over this
        /// collection yields the native items.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Yields the dual IEnergyFilterDispersion view; callers needing the "2" view must cast,
        /// which triggers QueryInterface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        IEnergyFilterDispersion this[int index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Count is fetched from the COM object on every read and is not cached.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// Vtable-only dispersion collection that does not derive from IEnumerable. It cannot be passed
    /// where IEnumerable is required, although C# foreach still finds its public GetEnumerator by
    /// pattern.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5380A168-5DAF-4F41-8950-D3DAF4A23C58")]
    public interface IEnergyFilterDispersionCollection2 {
        
        /// <summary>
        /// No DispId is declared; the method is reached through its vtable slot, and the marshaler
        /// still converts the native enumerator into an IEnumerator.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Items are the IEnergyFilterDispersion2 view, matching the argument type of
        /// DispersionChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        IEnergyFilterDispersion2 this[int index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Third slot; reordering it ahead of the indexer would shift the vtable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// Dual collection of drift tube settings; each item is an EnergyFilterDriftTubeSetting.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C879A675-75B8-4FD9-97CE-18C8BA3CDB79")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)))]
    public interface IEnergyFilterDriftTubeSettingCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// Enumerates the same items as the indexer, wrapped through the
        /// IEnumVARIANT-to-IEnumerator marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The item type is declared as EnergyFilterDriftTubeSetting and marshaled as an interface
        /// pointer. Because PreserveSig is not set, a failed lookup raises an exception rather than
        /// returning null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        EnergyFilterDriftTubeSetting this[int index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read through COM on each access, like the other Count properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// Vtable-only callback interface for drift tube settings. The event receiver implements it and
    /// the COM source calls into it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1D84C060-8F34-48F9-A61A-2E336FF421C0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnergyFilterDriftTubeSettingEvents2 {
        
        /// <summary>
        /// PreserveSig keeps the declared signature exactly as written, so no HRESULT translation
        /// happens around this callback. The new value arrives by value as a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ValueChanged([System.Runtime.InteropServices.InAttribute()] double Value);
    }
    
    /// <summary>
    /// Mirrors ValueChanged's parameter list and marshaling one for one, so a handler with this
    /// shape can stand in for the callback. ComVisible(false) keeps the delegate out of anything
    /// exported to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterDriftTubeSettingEvents2_ValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double Value);
    
    /// <summary>
    /// Vtable-only callback interface with fourteen notifications about availability, mode,
    /// aperture, dispersion, drift tube setting, magnification and energy shifts. The receiver
    /// implements it, so the method order must match the source's vtable exactly.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("40F8DC10-3197-497D-96E3-EA53DEFD9470")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnergyFilterEvents2 {
        
        /// <summary>
        /// First callback slot; the flag arrives as a VARIANT_BOOL converted to bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void IsAvailableChanged([System.Runtime.InteropServices.InAttribute()] bool IsAvailable);
        
        /// <summary>
        /// ComAliasName only records the type library alias for the enum; the value is passed as
        /// the enum itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ModeChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);
        
        /// <summary>
        /// Passes the new aperture as the vtable-only IEnergyFilterAperture2 view. A receiver
        /// needing the dual view must cast it, which triggers QueryInterface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ApertureChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterAperture2 pIEnergyFilterAperture);
        
        /// <summary>
        /// Passes the IEnergyFilterDispersion2 view, the same view the "2" dispersion collection's
        /// indexer returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DispersionChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterDispersion2 pIEnergyFilterDispersion);
        
        /// <summary>
        /// The drift tube setting is marshaled as an interface pointer of type
        /// EnergyFilterDriftTubeSetting2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ActiveDriftTubeSettingChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] EnergyFilterDriftTubeSetting2 pIEnergyFilterDriftTubeSetting);
        
        /// <summary>
        /// Passes the whole replacement collection, so a receiver can read its Count and items
        /// instead of applying deltas.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SupportedDispersionsChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterDispersionCollection2 pIEnergyFilterDispersionCollection);
        
        /// <summary>
        /// The parameter carries the method's own name as it stands; it holds the new boolean
        /// state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void IlluminateDetectorUniformlyChanged([System.Runtime.InteropServices.InAttribute()] bool IlluminateDetectorUniformlyChanged);
        
        /// <summary>
        /// Reports a change in whether uniform detector illumination is supported, separate from
        /// the on/off state reported by the previous callback.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SupportsIlluminateDetectorUniformlyChanged([System.Runtime.InteropServices.InAttribute()] bool SupportsIlluminateDetectorUniformly);
        
        /// <summary>
        /// The new prism energy shift arrives as an unconverted double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void PrismEnergyShiftChanged([System.Runtime.InteropServices.InAttribute()] double Value);
        
        /// <summary>
        /// Reports each change of the high tension energy shift; HighTensionEnergyShiftSettled is a
        /// separate callback.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void HighTensionEnergyShiftChanged([System.Runtime.InteropServices.InAttribute()] double Value);
        
        /// <summary>
        /// Passes the replacement magnification collection as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SupportedMagnificationsChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterMagnificationCollection2 pICollection);
        
        /// <summary>
        /// Passes the newly selected magnification as an IEnergyFilterMagnification2 interface
        /// pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MagnificationChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterMagnification2 pIMagnification);
        
        /// <summary>
        /// Availability of the high tension energy shift is reported apart from the filter's
        /// general IsAvailableChanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void HighTensionEnergyShiftIsAvailableChanged([System.Runtime.InteropServices.InAttribute()] bool IsAvailable);
        
        /// <summary>
        /// Last slot; new callbacks belong after it so that existing slot positions stay unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)), MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void HighTensionEnergyShiftSettled([System.Runtime.InteropServices.InAttribute()] double energyShift);
    }
    
    /// <summary>
    /// Matches ActiveDriftTubeSettingChanged, including its interface marshaling of the setting.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_ActiveDriftTubeSettingChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] EnergyFilterDriftTubeSetting2 pIEnergyFilterDriftTubeSetting);
    
    /// <summary>
    /// Matches ApertureChanged; handlers receive the vtable-only aperture view.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_ApertureChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterAperture2 pIEnergyFilterAperture);
    
    /// <summary>
    /// Matches DispersionChanged; handlers receive IEnergyFilterDispersion2.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_DispersionChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterDispersion2 pIEnergyFilterDispersion);
    
    /// <summary>
    /// Matches HighTensionEnergyShiftChanged's double argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_HighTensionEnergyShiftChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double Value);
    
    /// <summary>
    /// Matches HighTensionEnergyShiftIsAvailableChanged's boolean argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_HighTensionEnergyShiftIsAvailableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool IsAvailable);
    
    /// <summary>
    /// Matches HighTensionEnergyShiftSettled, keeping its parameter name energyShift.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_HighTensionEnergyShiftSettledEventHandler([System.Runtime.InteropServices.InAttribute()] double energyShift);
    
    /// <summary>
    /// Matches IlluminateDetectorUniformlyChanged, parameter name included.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_IlluminateDetectorUniformlyChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool IlluminateDetectorUniformlyChanged);
    
    /// <summary>
    /// Matches IsAvailableChanged's boolean argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_IsAvailableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool IsAvailable);
    
    /// <summary>
    /// Matches MagnificationChanged's interface-marshaled argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_MagnificationChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterMagnification2 pIMagnification);
    
    /// <summary>
    /// Uses the short In() spelling, which names the same InAttribute as the other delegates, so
    /// marshaling matches ModeChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_ModeChangedEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);
    
    /// <summary>
    /// Matches PrismEnergyShiftChanged's double argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_PrismEnergyShiftChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double Value);
    
    /// <summary>
    /// Matches SupportedDispersionsChanged; handlers receive the non-IEnumerable "2" collection.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_SupportedDispersionsChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterDispersionCollection2 pIEnergyFilterDispersionCollection);
    
    /// <summary>
    /// Matches SupportedMagnificationsChanged's collection argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_SupportedMagnificationsChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnergyFilterMagnificationCollection2 pICollection);
    
    /// <summary>
    /// Matches SupportsIlluminateDetectorUniformlyChanged's boolean argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEnergyFilterEvents2_SupportsIlluminateDetectorUniformlyChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool SupportsIlluminateDetectorUniformly);
}
