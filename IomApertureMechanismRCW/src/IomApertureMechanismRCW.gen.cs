/*
 * Declares managed bindings for an aperture-mechanism COM component and turns its connection-point
 * callbacks into .NET delegate calls. Calls on CoApertureMechanismClass and on the interfaces have
 * no managed body; the runtime forwards them to the underlying COM object, marshaling apertures,
 * coordinates and collections as interface pointers and names as BSTRs. Adding a handler to an
 * event provider finds the connection point on first use, creates one sink helper per handler,
 * advises it and keeps its cookie. Removing a handler unadvises the matching sink and releases the
 * connection point when the last sink goes; Dispose unadvises all sinks at once. Warning 1591
 * (missing XML documentation) is switched off for the namespace and restored after it.
 */
#pragma warning disable 1591

namespace IomApertureMechanismRCW {
    using System.Runtime.InteropServices;
    
    
    [global::System.Runtime.InteropServices.GuidAttribute("C6C6FC9C-C1A6-4514-B685-E8989B5E5BF4")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("IomApertureMechanismRCW.IApertureMechanismEvents\0\0")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public partial class CoApertureMechanismClass : global::IomApertureMechanismRCW.IApertureMechanism, global::IomApertureMechanismRCW.CoApertureMechanism, global::IomApertureMechanismRCW.IApertureMechanismEvents_Event {
        
        /// <summary>
        /// The class is a COM import with no class interface: each extern InternalCall method has
        /// its body supplied by the runtime, which dispatches to the COM object through the
        /// matching IApertureMechanism slot. Its events come from the source interface named in
        /// ComSourceInterfaces, a null-separated list ended by a double null. SelectAperture passes
        /// pVal as a COM interface pointer, so the argument must be an IAperture backed by a COM
        /// object, not a managed class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectAperture(
                [global::System.Runtime.InteropServices.InAttribute()]
                [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
                global::IomApertureMechanismRCW.IAperture pVal);
        
        /// <summary>
        /// No arguments and no return value; any failure HRESULT from the component reaches the
        /// caller as a COMException rather than a return code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Insert();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Retract();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Enable();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Disable();
        
        /// <summary>
        /// Marshals pVal exactly like SelectAperture but reaches a separate native entry point. The
        /// event interface's StateChanged and SelectedApertureChanged callbacks are how the
        /// component reports state changes to subscribers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartSelectAperture(
                [global::System.Runtime.InteropServices.InAttribute()]
                [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
                global::IomApertureMechanismRCW.IAperture pVal);
        
        /// <summary>
        /// StartInsert and StartRetract are separate native entry points from Insert and Retract,
        /// with the same empty signature.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartInsert();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartRetract();
        
        /// <summary>
        /// Takes no preset index. The resulting preset can be read back through
        /// CurrentPhasePlatePresetPosition on the mechanism interfaces.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectNextPhasePlatePresetPosition();
    }

    /// <summary>
    /// A single aperture as reported by the component. As an IUnknown-based COM import, its members
    /// map to vtable slots in declaration order, so reordering or inserting members changes which
    /// native function each call reaches. The DispIds matter only for late-bound callers.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("AF85CB84-4C5F-4A84-ADE0-487A43D09324")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAperture {
        
        /// <summary>
        /// ComAliasName records the type-library alias of the enum, so the value crosses the
        /// boundary as the plain enum integer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("IomApertureMechanismRCW.enApertureType")]
        IomApertureMechanismRCW.enApertureType Type {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("IomApertureMechanismRCW.enApertureType")]
            get;
        }
        
        /// <summary>
        /// The string comes back as a BSTR; the marshaler copies it into a managed string and frees
        /// the native one.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        string Name {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only. The interface exposes no setter for Diameter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        double Diameter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The only writable member of IAperture. Both get and set marshal the coordinate as a COM
        /// interface pointer, so the setter expects a COM-backed CoordinateFloat.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        Rendario.Common.gen.CoordinateFloat Offset {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Read-only counterpart to Offset, returned as a COM interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        Rendario.Common.gen.CoordinateFloat ReferencePosition {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// The collection handed out by the mechanism's Apertures property. It supports counting,
    /// indexing and enumeration, and its members keep declaration-order vtable slots like
    /// IAperture.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("C6F3543C-7720-4989-8B4C-9E0F4C089E2E")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IApertureCollection {
        
        /// <summary>
        /// Unsigned count. When it is zero, no index value is valid for the indexer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        uint Count {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId 0 marks the indexer as the default member for late-bound callers. The index is a
        /// uint, so callers with an int must cast, and negative values cannot be passed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        IomApertureMechanismRCW.IAperture this[
                [global::System.Runtime.InteropServices.InAttribute()]
                uint index] {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The custom marshaler wraps the IEnumVARIANT returned by the component in a managed
        /// IEnumerator, which lets foreach walk the collection. Items arrive as object and must be
        /// cast to IAperture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// The call interface that CoApertureMechanismClass implements. The class's extern methods are
    /// bound to these slots.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("6835038C-5EE4-4E48-9AF1-6047726B4A27")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IApertureMechanism {
        
        /// <summary>
        /// The nine methods come first, so they take the first vtable slots in this order. The
        /// class's methods follow the same sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectAperture(
                [global::System.Runtime.InteropServices.InAttribute()]
                [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
                IomApertureMechanismRCW.IAperture pVal);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Insert();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Retract();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Enable();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disable();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartSelectAperture(
                [global::System.Runtime.InteropServices.InAttribute()]
                [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
                IomApertureMechanismRCW.IAperture pVal);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartInsert();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartRetract();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectNextPhasePlatePresetPosition();
    
        /// <summary>
        /// These properties carry no DispId or MethodImpl attributes. Their getters still take
        /// vtable slots after SelectNextPhasePlatePresetPosition, in the order written here.
        /// </summary>
        enApertureMechanism Id { get; }
        enApertureMechanismState State { get; }
        /// <summary>
        /// The getter's return value is marshaled from a BSTR, as with IAperture.Name.
        /// </summary>
        string Name { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        enApertureMechanismType Type { get; }
        /// <summary>
        /// Returns the IApertureCollection interface pointer, which can be counted, indexed or
        /// enumerated.
        /// </summary>
        IApertureCollection Apertures { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Exposes the currently selected aperture as an IAperture, the same type that
        /// SelectAperture and StartSelectAperture accept.
        /// </summary>
        IAperture SelectedAperture { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        bool IsRetractable { get; }
        Rendario.Common.gen.CoordinateFloat StripPosition { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        bool IsBlocked { get; }
        int CurrentPhasePlatePresetPosition { get; }
    }
    
    /// <summary>
    /// A separate COM interface with its own IID, carrying the same operations plus Heater. Its
    /// properties come first and its methods are interleaved, so its vtable layout differs from
    /// IApertureMechanism. A pointer obtained as one interface cannot be used through the other's
    /// layout.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("B7EAA784-AB15-48E8-9034-912DB388A980")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IApertureMechanism2 {
        
        /// <summary>
        /// The DispIds are consecutive from Name onward, with the methods in between taking the
        /// skipped values. That ordering only matters for late-bound calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        string Name {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("IomApertureMechanismRCW.enApertureMechanismType")]
        IomApertureMechanismRCW.enApertureMechanismType Type {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("IomApertureMechanismRCW.enApertureMechanismType")]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("IomApertureMechanismRCW.enApertureMechanismState")]
        IomApertureMechanismRCW.enApertureMechanismState State {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("IomApertureMechanismRCW.enApertureMechanismState")]
            get;
        }
        
        /// <summary>
        /// Returns the collection described by IApertureCollection. Enumerating it goes through the
        /// custom enumerator marshaler.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678275)]
        IomApertureMechanismRCW.IApertureCollection Apertures {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Same aperture type that SelectAperture and StartSelectAperture take. An object read here
        /// can be passed back to those methods.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678276)]
        IomApertureMechanismRCW.IAperture SelectedAperture {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678277)]
        bool IsRetractable {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678278)]
        Rendario.Common.gen.CoordinateFloat StripPosition {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The methods start after StripPosition, so SelectAperture's slot comes directly after the
        /// seven property getters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectAperture(
                [global::System.Runtime.InteropServices.InAttribute()]
                [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
                IomApertureMechanismRCW.IAperture pVal);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Insert();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Retract();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Enable();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disable();
        
        /// <summary>
        /// Declared between Disable and StartSelectAperture, so its getter slot sits between those
        /// two methods rather than with the other properties.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678284)]
        bool IsBlocked {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartSelectAperture(
                [global::System.Runtime.InteropServices.InAttribute()]
                [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
                IomApertureMechanismRCW.IAperture pVal);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartInsert();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartRetract();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectNextPhasePlatePresetPosition();
        
        /// <summary>
        /// Read-only integer. SelectNextPhasePlatePresetPosition, declared just above, is the only
        /// shown member that advances it from managed code.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678289)]
        int CurrentPhasePlatePresetPosition {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The only member present here and not on IApertureMechanism. It returns the heater as a
        /// COM interface, whose temperature events are served by
        /// IApertureMechanismHeaterEvents_EventProvider.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678290)]
        IomApertureMechanismRCW.CoApertureMechanismHeater Heater {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// The outgoing interface that the component calls back on. Every advised sink receives all
    /// four callbacks, whichever handler it was created for.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("D7581172-BB39-481A-B4FA-347126944A68")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IApertureMechanismEvents {
        
        /// <summary>
        /// Carries the new mechanism state as the enum value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StateChanged(
                [global::System.Runtime.InteropServices.InAttribute()]
                [global::System.Runtime.InteropServices.ComAliasNameAttribute("IomApertureMechanismRCW.enApertureMechanismState")]
                IomApertureMechanismRCW.enApertureMechanismState val);
        
        /// <summary>
        /// Carries no data. A handler must read SelectedAperture itself to see what changed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectedApertureChanged();
        
        /// <summary>
        /// Passes a single flag. The shown code gives it no further meaning than the value itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RestrictionsChanged(
                [global::System.Runtime.InteropServices.InAttribute()]
                bool val);

        /// <summary>
        /// Carries no data. Receivers have to query the mechanism's properties for the new values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DataUpdated();
    }

    /// <summary>
    /// Hidden from COM; it only types the managed DataUpdated handlers stored in the sink helper.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IApertureMechanismEvents_DataUpdatedEventHandler();
    
    /// <summary>
    /// The object handed to IConnectionPoint.Advise. It implements the event interface and forwards
    /// each callback to a stored delegate when one is present.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IApertureMechanismEvents_SinkHelper : IApertureMechanismEvents {
        
        /// <summary>
        /// Each add_ method fills only one of these four fields. Every other field stays null, so
        /// the sink ignores the callbacks for events it was not created for.
        /// </summary>
        public IApertureMechanismEvents_StateChangedEventHandler m_StateChangedDelegate;
        
        public IApertureMechanismEvents_SelectedApertureChangedEventHandler m_SelectedApertureChangedDelegate;
        
        public IApertureMechanismEvents_RestrictionsChangedEventHandler m_RestrictionsChangedDelegate;
        
        public IApertureMechanismEvents_DataUpdatedEventHandler m_DataUpdatedDelegate;
        
        /// <summary>
        /// Holds the cookie returned by Advise; Unadvise needs it to detach this exact sink. It
        /// stays 0 until the provider assigns it after Advise returns.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The null check drops callbacks this sink was not created for. It also drops a callback
        /// that arrives after Advise but before the provider stores the delegate.
        /// </summary>
        public void StateChanged(enApertureMechanismState val) {
            if ((this.m_StateChangedDelegate != null)) {
                this.m_StateChangedDelegate(val);
            }
        }
        
        /// <summary>
        /// Same null-checked forwarding as StateChanged, with no argument to pass on.
        /// </summary>
        public void SelectedApertureChanged() {
            if ((this.m_SelectedApertureChangedDelegate != null)) {
                this.m_SelectedApertureChangedDelegate();
            }
        }
        
        /// <summary>
        /// Forwards the flag unchanged to the stored RestrictionsChanged delegate.
        /// </summary>
        public void RestrictionsChanged(bool val) {
            if ((this.m_RestrictionsChangedDelegate != null)) {
                this.m_RestrictionsChangedDelegate(val);
            }
        }
        
        public void DataUpdated() {
            if ((this.m_DataUpdatedDelegate != null)) {
                this.m_DataUpdatedDelegate();
            }
        }
        /// <summary>
        /// The constructor is internal, so only code in this assembly, such as the event providers,
        /// creates sinks. It starts with no cookie and no delegates.
        /// </summary>
        internal IApertureMechanismEvents_SinkHelper() {
            m_dwCookie = 0;
            this.m_StateChangedDelegate = null;
            this.m_SelectedApertureChangedDelegate = null;
            this.m_RestrictionsChangedDelegate = null;
            this.m_DataUpdatedDelegate = null;
        }
    }
    
    internal sealed partial class IApertureMechanismEvents_EventProvider : IApertureMechanismEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Holds the connection-point container only weakly, so the provider does not keep the COM
        /// object reachable. Init reads it through Target.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One sink helper per subscribed handler, in subscription order. It is null until Init
        /// runs and again after the last handler is removed or after Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means no connection is open. The add_ methods test this field to decide whether
        /// Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs under the caller's lock. It obtains the connection point for the mechanism event
        /// interface and starts an empty sink list, both of which the add_ and remove_ methods
        /// depend on.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // FindConnectionPoint looks up the connection point by this IID. Advise is only valid
            // with sinks implementing the matching interface, here IApertureMechanismEvents.
            System.Guid tmpGuid = new System.Guid(0xD7581172, 0xBB39, 0x481A, 0xB4, 0xFA, 0x34, 0x71, 0x26, 0x94, 0x4A, 0x68);
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGuid, out pConnectionPoint);
            // Both fields are set together, so m_ConnectionPoint and m_aEventSinkHelpers are
            // either both null or both usable.
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes a StateChanged handler with its own sink and its own Advise call. Adding the
        /// same delegate twice creates two sinks, and it is then invoked twice per callback.
        /// </summary>
        public void add_StateChanged(IApertureMechanismEvents_StateChangedEventHandler value)
        {
            // Locking on the provider serializes every add_, remove_ and Dispose, so the list and
            // the connection point are never changed concurrently from managed code.
            lock (this) {
                // Lazy setup. The first subscription after construction, after Dispose or after
                // the last removal reopens the connection point.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IApertureMechanismEvents_SinkHelper tmpSinkHelper = new IApertureMechanismEvents_SinkHelper();
                int tmpCookie = 0;
                // The connection point assigns the cookie. It is copied into the sink right after,
                // because remove_ and Dispose pass it to Unadvise.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The delegate is stored only after Advise succeeds. If Advise throws, the sink is
                // never added to the list.
                tmpSinkHelper.m_StateChangedDelegate = value;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }
        
        /// <summary>
        /// Detaches the first sink whose StateChanged delegate equals value. With no match, or with
        /// no list, nothing changes.
        /// </summary>
        public void remove_StateChanged(IApertureMechanismEvents_StateChangedEventHandler value)
        {
            lock (this) {
                // A null list means no handler is attached, so removing is a no-op instead of an
                // error.
                if ((m_aEventSinkHelpers != null)) {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int tmpIndex = 0;
                    // tmpCount is captured before any removal; the loop ends at the first match,
                    // so the shifting indices after RemoveAt never matter.
                    if ((0 < tmpCount)) {
                        do  {
                            IApertureMechanismEvents_SinkHelper tmpCurrSink = ((IApertureMechanismEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                            // Delegate Equals compares target and method, so a new delegate to the
                            // same instance method matches the stored one. Sinks created for other
                            // events hold null here and are skipped.
                            if (((tmpCurrSink.m_StateChangedDelegate != null) 
                                        && (tmpCurrSink.m_StateChangedDelegate.Equals(value) == true))) {
                                // The sink comes off the list before Unadvise, and the cookie is
                                // read from the local tmpCurrSink, which still holds it.
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpCurrSink.m_dwCookie);
                                // tmpCount is the count before RemoveAt, so 1 means the list is
                                // now empty. For example, with two handlers, the first removal
                                // leaves the connection open; the second sees tmpCount 1 and
                                // releases it, so the next add_ calls Init again.
                                if ((tmpCount == 1)) {
                                    // ReleaseComObject drops the runtime wrapper's reference to
                                    // the connection point. Both fields are then nulled so no code
                                    // uses the released object.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Only one sink is removed per call. A delegate subscribed twice
                                // needs two remove calls.
                                break;
                            }
                            tmpIndex = (tmpIndex + 1);
                        }
                        while ((tmpIndex < tmpCount));
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_StateChanged. The sink it creates forwards only
        /// SelectedApertureChanged.
        /// </summary>
        public void add_SelectedApertureChanged(IApertureMechanismEvents_SelectedApertureChangedEventHandler value) {
            lock (this)
            {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IApertureMechanismEvents_SinkHelper tmpSinkHelper = new IApertureMechanismEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_SelectedApertureChangedDelegate = value;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Matches on m_SelectedApertureChangedDelegate, so it cannot detach a sink created for
        /// another event, even one holding an equal delegate.
        /// </summary>
        public void remove_SelectedApertureChanged(IApertureMechanismEvents_SelectedApertureChangedEventHandler value) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int tmpIndex = 0;
                    if ((0 < tmpCount)) {
                        do {
                            IApertureMechanismEvents_SinkHelper tmpCurrSink = ((IApertureMechanismEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                            if (((tmpCurrSink.m_SelectedApertureChangedDelegate != null) 
                                        && (tmpCurrSink.m_SelectedApertureChangedDelegate.Equals(value) == true))) {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpCurrSink.m_dwCookie);
                                // Counts sinks for every event, so the connection point is
                                // released only when no handler of any kind remains.
                                if ((tmpCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tmpIndex = (tmpIndex + 1);
                        }
                        while ((tmpIndex < tmpCount));
                    }
                }
            }
        }

        /// <summary>
        /// Each RestrictionsChanged handler gets its own sink and cookie, like the other add_
        /// methods.
        /// </summary>
        public void add_RestrictionsChanged(IApertureMechanismEvents_RestrictionsChangedEventHandler value) {
            lock (this)
            {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IApertureMechanismEvents_SinkHelper tmpSinkHelper = new IApertureMechanismEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_RestrictionsChangedDelegate = value;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Walks the shared list and releases the shared connection point when the last sink of any
        /// kind is removed, like the other remove_ methods.
        /// </summary>
        public void remove_RestrictionsChanged(IApertureMechanismEvents_RestrictionsChangedEventHandler value) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int tmpIndex = 0;
                    if ((0 < tmpCount)) {
                        do {
                            IApertureMechanismEvents_SinkHelper tmpCurrSink = ((IApertureMechanismEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                            if (((tmpCurrSink.m_RestrictionsChangedDelegate != null) 
                                        && (tmpCurrSink.m_RestrictionsChangedDelegate.Equals(value) == true))) {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpCurrSink.m_dwCookie);
                                if ((tmpCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tmpIndex = (tmpIndex + 1);
                        }
                        while ((tmpIndex < tmpCount));
                    }
                }
            }
        }

        /// <summary>
        /// The DataUpdated sink stores only m_DataUpdatedDelegate, so its other three callbacks do
        /// nothing.
        /// </summary>
        public void add_DataUpdated(IApertureMechanismEvents_DataUpdatedEventHandler value) {
            lock (this)
            {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IApertureMechanismEvents_SinkHelper tmpSinkHelper = new IApertureMechanismEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_DataUpdatedDelegate = value;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Same lookup, Unadvise and release-on-last steps as the other remove_ methods, applied to
        /// m_DataUpdatedDelegate.
        /// </summary>
        public void remove_DataUpdated(IApertureMechanismEvents_DataUpdatedEventHandler value) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int tmpIndex = 0;
                    if ((0 < tmpCount)) {
                        do {
                            IApertureMechanismEvents_SinkHelper tmpCurrSink = ((IApertureMechanismEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                            if (((tmpCurrSink.m_DataUpdatedDelegate != null) 
                                        && (tmpCurrSink.m_DataUpdatedDelegate.Equals(value) == true))) {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpCurrSink.m_dwCookie);
                                if ((tmpCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tmpIndex = (tmpIndex + 1);
                        }
                        while ((tmpIndex < tmpCount));
                    }
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when objectWithEvents does not implement
        /// IConnectionPointContainer. No connection is opened until the first handler is added.
        /// </summary>
        public IApertureMechanismEvents_EventProvider(object objectWithEvents) {
			m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objectWithEvents)));
		}

		/// <summary>
		/// Detaches every remaining sink with its own cookie, then releases the connection point. A
		/// second call, or a call with no handlers, finds m_ConnectionPoint null and only
		/// suppresses finalization.
		/// </summary>
		public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    // Iterates the list as it stands. The lock keeps add_ and remove_ from
                    // changing it during the loop.
                    foreach (IApertureMechanismEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and on every call, whether or not a connection was open.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the heater's single temperature callback. It follows the same pattern as the
    /// mechanism sink, with one delegate and one cookie.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IApertureMechanismHeaterEvents_SinkHelper : IApertureMechanismHeaterEvents {
        
        public IApertureMechanismHeaterEvents_TemperatureStateChangedEventHandler m_TemperatureStateChangedDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the temperature state only when a delegate was stored, which the provider does
        /// right after Advise.
        /// </summary>
        public void TemperatureStateChanged(enApertureMechanismTemperatureState val) {
            if ((this.m_TemperatureStateChangedDelegate != null)) {
                this.m_TemperatureStateChangedDelegate(val);
            }
        }
        /// <summary>
        /// Internal, so only this assembly creates heater sinks. It starts with no cookie and no
        /// delegate.
        /// </summary>
        internal IApertureMechanismHeaterEvents_SinkHelper() {
            m_dwCookie = 0;
            this.m_TemperatureStateChangedDelegate = null;
        }
    }
    
    internal sealed partial class IApertureMechanismHeaterEvents_EventProvider : IApertureMechanismHeaterEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak reference to the heater's connection-point container, read through Target only in
        /// Init.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Every entry here carries a TemperatureStateChanged delegate, because the provider has
        /// only one add_ method.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the heater's connection point and starts an empty sink list. It runs only while
        /// the provider's lock is held.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // The IID that FindConnectionPoint looks up. Sinks advised on the resulting connection
            // point implement IApertureMechanismHeaterEvents.
            System.Guid tmpGuid = new System.Guid(0xD271D270, 0xE147, 0x44B6, 0x8C, 0xF5, 0x39, 0x50, 0x05, 0x60, 0x80, 0x2A);
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGuid, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Opens the connection point on first use, then advises a new sink per handler and records
        /// its cookie before listing it.
        /// </summary>
        public void add_TemperatureStateChanged(IApertureMechanismHeaterEvents_TemperatureStateChangedEventHandler value) {
            lock (this)
            {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IApertureMechanismHeaterEvents_SinkHelper tmpSinkHelper = new IApertureMechanismHeaterEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_TemperatureStateChangedDelegate = value;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose delegate equals value. For example, with three sinks,
        /// tmpCount is 3 and the connection point stays open; it is released only when a removal
        /// starts with tmpCount 1.
        /// </summary>
        public void remove_TemperatureStateChanged(IApertureMechanismHeaterEvents_TemperatureStateChangedEventHandler value) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int tmpIndex = 0;
                    if ((0 < tmpCount)) {
                        do {
                            IApertureMechanismHeaterEvents_SinkHelper tmpCurrSink = ((IApertureMechanismHeaterEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                            if (((tmpCurrSink.m_TemperatureStateChangedDelegate != null) 
                                        && (tmpCurrSink.m_TemperatureStateChangedDelegate.Equals(value) == true))) {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpCurrSink.m_dwCookie);
                                // Releasing and nulling both fields returns the provider to its
                                // unconnected state, so a later add_TemperatureStateChanged calls
                                // Init again.
                                if ((tmpCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tmpIndex = (tmpIndex + 1);
                        }
                        while ((tmpIndex < tmpCount));
                    }
                }
            }
        }
        
        /// <summary>
        /// Throws InvalidCastException unless the heater object implements
        /// IConnectionPointContainer. Nothing is advised here.
        /// </summary>
        public IApertureMechanismHeaterEvents_EventProvider(object objectWithEvents) {
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objectWithEvents)));
        }

        /// <summary>
        /// Unadvises every listed sink, releases the connection point and clears the list under the
        /// lock. Later calls find nothing to release.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IApertureMechanismHeaterEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
