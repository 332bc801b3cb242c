/*
 * Declares managed views of native COM interfaces for a camera detector, its exposure, frame-time
 * and HDR settings, filters, typed collections, preview contexts, and camera and recording tasks,
 * so managed code can drive the native acquisition library through runtime callable wrappers. Each
 * interface carries its IID in the Guid attribute. Casting a COM object to one of these interfaces
 * makes the runtime call QueryInterface with that IID, and the cast throws InvalidCastException if
 * the object refuses. Every interface is IUnknown-based, so calls go through the native vtable,
 * with slots assigned in declaration order after the three IUnknown methods. Reordering, inserting
 * or removing members therefore shifts every later slot. Objects are obtained from the detector's
 * Create methods and passed between tasks and contexts as interface pointers, with no managed
 * state shared between them.
 */
namespace IomAcquisitionCameraRCW
{
    /// <summary>
    /// Camera detector interface that extends the core IDetector2. Its methods without PreserveSig
    /// follow the HRESULT convention: the runtime checks the native HRESULT and throws a matching
    /// exception when it signals failure. A non-void managed return value maps to the native
    /// trailing out/retval parameter.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("0E0C4FE5-686A-4E94-8628-E176291F19B3")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface ICameraDetector3 : global::IomAcquisitionCoreRCW.IDetector2
    {
        System.Collections.Generic.IReadOnlyList<CameraAcquisitionMode> SupportedAcquisitionModes { get; }

        /// <summary>
        /// The return has no MarshalAs, so the bool uses the COM interop default, a two-byte
        /// VARIANT_BOOL in which zero reads as false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsRetractable();
        /// <summary>
        /// The enum type comes from the core wrapper assembly. ComAliasName only records the
        /// type-library typedef name in metadata and does not change how the value is marshaled.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCoreLib.DetectorInsertionState")]
        global::IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();
        /// <summary>
        /// Insert, BeginInsert and WaitForInsert are three separate vtable entries called in
        /// declaration order. Each returns nothing and surfaces a failing HRESULT as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Insert();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginInsert();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForInsert();
        /// <summary>
        /// The retract trio mirrors the insert trio slot for slot, so both groups must keep their
        /// relative order for the vtable to line up.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Retract();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginRetract();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForRetract();
        /// <summary>
        /// Takes no arguments and returns nothing, so the only way it reports a problem to managed
        /// code is a failing HRESULT turned into an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForSettling();
        /// <summary>
        /// Like IsRetractable, both of these queries return a VARIANT_BOOL converted to a managed
        /// bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsAvailable();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsEnabled();
        /// <summary>
        /// Enable and Disable take no arguments; any refusal from the native side reaches the
        /// caller only as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Enable();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disable();
        /// <summary>
        /// Returns an interface pointer wrapped in a runtime callable wrapper, and a null native
        /// pointer comes back as null. Reaching another interface on the result, such as
        /// ICameraExposureSettingsInternal, takes a cast that the runtime turns into a
        /// QueryInterface call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::IomAcquisitionCameraRCW.ICameraExposureSettings CreateExposureSettings();
        /// <summary>
        /// The getter and SetShutter are separate methods, not a property, so they occupy two
        /// vtable slots in this order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraShutter")]
        global::IomAcquisitionCameraRCW.CameraShutter GetShutter();
        /// <summary>
        /// [In] marshals the enum value one way only, so nothing written by the native side flows
        /// back to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetShutter([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraShutter")] global::IomAcquisitionCameraRCW.CameraShutter shutter);
        /// <summary>
        /// Returns ICameraTask2, whose IID differs from the ICameraTask declared below. To use the
        /// result as ICameraTask, cast it, which succeeds only if the native object answers that
        /// IID.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::IomAcquisitionCameraRCW.ICameraTask2 CreateTask();
        /// <summary>
        /// Returns ICameraContext2, while ICameraTask.SetContext takes ICameraContext. Passing one
        /// to the other requires a cast through QueryInterface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::IomAcquisitionCameraRCW.ICameraContext2 CreateContext();
        /// <summary>
        /// Another factory returning a fresh interface pointer. Each call crosses into native code
        /// and yields its own wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::IomAcquisitionCameraRCW.IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();
    }

    /// <summary>
    /// Exposure settings interface. It redeclares the base interface's Type getter first because
    /// .NET COM interop does not put inherited members into a derived interface's vtable.
    /// Redeclaring them at the top keeps Type in slot zero after IUnknown, matching the native
    /// layout.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("D87398E0-2564-4581-A68E-2279D0C30463")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraExposureSettings : global::IomAcquisitionCameraRCW.ICameraExposureTypeSettings
    {
        /// <summary>
        /// This declaration hides the inherited Type. Reading Type through an
        /// ICameraExposureSettings reference uses this slot, while reading it through an
        /// ICameraExposureTypeSettings reference goes through that interface's own IID.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        global::System.Guid Type
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The getter and setter each take a vtable slot, in the order written here. Swapping the
        /// accessors would call the setter's slot when reading.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        double ExposureTime
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-only; the value comes back as an OptionalFloat interface pointer rather than a
        /// double. A null native pointer becomes a null reference, so callers should check before
        /// use.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        global::Rendario.Common.gen.OptionalFloat EstimatedFrameTime
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Standalone interface with no base and its own IID. It is reached by casting a settings
    /// object, and the cast fails with InvalidCastException on objects that do not implement it.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("AC0E777A-9691-400F-BD5D-3DD259224A48")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraExposureSettingsInternal
    {
        /// <summary>
        /// Returns an OptionalFloat interface pointer, so each read yields a wrapper over a native
        /// object and may be null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        global::Rendario.Common.gen.OptionalFloat EstimatedLeadTime
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Read-only collection of exposure settings types. It follows the same three-member pattern as
    /// the fractionation and shutter collections: an enumerator, a default indexer and a count.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("1957BEE9-AB8A-43EE-8302-92D8BDB603AE")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraExposureSettingsTypeCollection
    {
        /// <summary>
        /// The custom marshaler turns the native IEnumVARIANT into a managed IEnumerator. Because
        /// the interface exposes GetEnumerator, C# foreach works on it by pattern even though it
        /// does not implement IEnumerable, and Current is typed as object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers"+
            ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 marks this as the default member (DISPID_VALUE) for late-bound callers. Vtable
        /// calls ignore it. Whether indexing starts at zero or one is decided natively, and an
        /// out-of-range index reaches the caller as an exception from the failing HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraExposureSettingsType")]
        global::IomAcquisitionCameraRCW.CameraExposureSettingsType this[[global::System.Runtime.InteropServices.In] int index]
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraExposureSettingsType")]
            get;
        }
        /// <summary>
        /// Count is read through the native getter on every access, so a loop condition such as i
        /// &lt; c.Count crosses into native code once per iteration.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Base settings interface holding only a Guid Type. Three interfaces in this namespace derive
    /// from it, and each redeclares Type as its first member.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("2FDA60DE-1DCE-4331-9B59-674A9E77BA3E")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraExposureTypeSettings
    {
        /// <summary>
        /// The Guid is returned by value as a 16-byte structure, so the caller gets a copy that
        /// does not change if the settings object changes.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        global::System.Guid Type
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Filter interface with no base interface. FilterMode and FilterFactor are read-write, and
    /// their four accessors fill four consecutive vtable slots in declaration order.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("7F370490-119E-4D8F-A4E6-6407A12286F8")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraFilter
    {
        /// <summary>
        /// The getter and setter both carry ComAliasName for the enum, which affects only metadata.
        /// The value itself crosses as the enum's underlying integer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraFilterMode")]
        global::IomAcquisitionCameraRCW.CameraFilterMode FilterMode
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraFilterMode")]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraFilterMode")]
            set;
        }
        /// <summary>
        /// A plain int passed by value; any range check happens in native code and a rejected value
        /// arrives as an exception from the setter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        int FilterFactor
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }
    }

    /// <summary>
    /// Collection of fractionation types with the same enumerator, default-indexer and Count layout
    /// as the exposure settings type collection.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("806A5AB9-B715-4532-BF0C-E0F97DCA3ABC")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraFractionationTypeCollection
    {
        /// <summary>
        /// Enumerates through the same IEnumVARIANT-to-IEnumerator marshaler, so elements arrive as
        /// object and must be cast or unboxed by the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers"+
            ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DISPID_VALUE default indexer; vtable callers pass the int one way and receive the enum
        /// value as the return.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraFractionationType")]
        global::IomAcquisitionCameraRCW.CameraFractionationType this[[global::System.Runtime.InteropServices.In] int index]
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraFractionationType")]
            get;
        }
        /// <summary>
        /// Each read calls into native code, so cache the value when iterating by index.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Frame-time settings, the counterpart of the exposure settings interface: FrameTime is the
    /// settable double and EstimatedExposureTime is the read-only value. Type is again redeclared
    /// first to keep slot zero aligned.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("D113E5AF-9261-4EA5-90F6-5FD943A2E5FC")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraFrameTimeSettings : global::IomAcquisitionCameraRCW.ICameraExposureTypeSettings
    {
        /// <summary>
        /// Hides the inherited Type so calls through this interface use its own first slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        global::System.Guid Type
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The get and set slots follow each other in this order, like ExposureTime on the exposure
        /// settings interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        double FrameTime
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Returned as an OptionalFloat interface pointer and may be null, like the other estimated
        /// values.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        global::Rendario.Common.gen.OptionalFloat EstimatedExposureTime
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// HDR exposure settings with the same member shape as ICameraExposureSettings but a different
    /// IID. A successful cast to one therefore does not imply support for the other.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("C3B67194-54DE-4206-BD6B-37FCBF4FF75B")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraHDRExposureSettings : global::IomAcquisitionCameraRCW.ICameraExposureTypeSettings
    {
        /// <summary>
        /// Redeclared first so the derived vtable starts with Type, as on the sibling settings
        /// interfaces.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        global::System.Guid Type
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Settable double with its getter slot before its setter slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        double ExposureTime
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-only OptionalFloat interface pointer; a null native result becomes null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        global::Rendario.Common.gen.OptionalFloat EstimatedFrameTime
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Preview context exposing its camera as a CameraDetector2 interface pointer.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("36301375-80F0-46E6-BB03-06205A1E29EB")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraPreviewContext
    {
        /// <summary>
        /// MarshalAs Interface wraps the returned pointer in a runtime callable wrapper. Other
        /// detector interfaces on it are reached by casting.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        global::IomAcquisitionCameraRCW.CameraDetector2 Camera
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// A separate interface with its own IID, not derived from ICameraPreviewContext; its Camera
    /// property returns CameraDetector3 instead. Code holding one preview interface must cast to
    /// reach the other.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("78AA5315-959E-43B6-9DA0-1DF62888D016")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraPreviewContext2
    {
        /// <summary>
        /// Same marshaling as the first preview context, but the result is typed as
        /// CameraDetector3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        global::IomAcquisitionCameraRCW.CameraDetector3 Camera
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Recording task that extends the core IRecordingTask. It adds recording control plus a getter
    /// and setter for a recording context.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("0DF1A5A6-1093-4281-98D6-842079F9A422")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraRecordingTask : global::IomAcquisitionCoreRCW.IRecordingTask
    {
        /// <summary>
        /// Record, PreRecord and EndRecording are parameterless calls whose only failure channel is
        /// a failing HRESULT turned into an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Record();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PreRecord();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EndRecording();
        /// <summary>
        /// The context is passed one way as an interface pointer. A null argument goes across as a
        /// null pointer, and its handling is left to native code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetContext([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IomAcquisitionCameraRCW.ICameraRecordingContext pIContext);
        /// <summary>
        /// Returns the native context as a wrapped interface pointer, or null if the native side
        /// returns a null pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::IomAcquisitionCameraRCW.ICameraRecordingContext GetContext();
    }

    /// <summary>
    /// Single-method interface for recording-state notifications. A managed class that implements a
    /// ComImport interface like this one can be handed to native code as a callback target.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("52C6D5E4-5102-4EEA-B352-A999E777FF1F")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraRecordingTaskEvents
    {
        /// <summary>
        /// PreserveSig makes the native signature match this one exactly, so the method returns
        /// void with no HRESULT and the runtime performs no failure-to-exception translation. The
        /// reason text is marshaled as a BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RecordingStateChanged([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraRecordingTaskState")] global::IomAcquisitionCameraRCW.CameraRecordingTaskState State, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string reason);
    }

    /// <summary>
    /// Shutter collection using the same enumerator, default-indexer and Count layout, with
    /// CameraShutter as the element type.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("CC0DBD0D-57E0-46D3-9AC9-0DEFA322AD1B")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraShutterCollection
    {
        /// <summary>
        /// Produces a managed IEnumerator over the native IEnumVARIANT, so foreach works by pattern
        /// and yields each element as object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers"+
            ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DISPID_VALUE default member; a bad index comes back as an exception rather than a
        /// sentinel value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraShutter")]
        global::IomAcquisitionCameraRCW.CameraShutter this[[global::System.Runtime.InteropServices.In] int index]
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraShutter")]
            get;
        }
        /// <summary>
        /// Read from native code on every access.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Camera task that extends the core ITask. It holds a start, stop, abort and wait lifecycle
    /// and an ICameraContext it can be given or asked for.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.GuidAttribute("98E593EE-8021-4FD8-8E64-DC233FA72A35")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraTask : global::IomAcquisitionCoreRCW.ITask
    {
        /// <summary>
        /// Returns a VARIANT_BOOL converted to bool; calling it is separate from Start, so the
        /// answer can change before Start runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsStartable();
        /// <summary>
        /// Start, Stop, Abort and Wait are parameterless vtable calls in this fixed slot order,
        /// each reporting failure only through an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Start();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Stop();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Abort();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Wait();
        /// <summary>
        /// Returns the context as a wrapped interface pointer, and null when none is set natively.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::IomAcquisitionCameraRCW.ICameraContext GetContext();
        /// <summary>
        /// Accepts ICameraContext, not the ICameraContext2 returned by the detector's
        /// CreateContext, so such a context must first be cast through QueryInterface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetContext([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IomAcquisitionCameraRCW.ICameraContext pIContext);
    }
}
