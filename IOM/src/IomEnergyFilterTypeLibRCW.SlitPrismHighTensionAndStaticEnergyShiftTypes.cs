/*
 * Declares the managed view of a set of COM energy-filter components: hidden enums that number
 * event dispatch ids and filter modes, interfaces whose members the runtime's COM interop carries
 * out instead of managed code, and delegates that mirror event-sink methods. Calls go from managed
 * code through an interface or coclass wrapper into the COM object. Events come back through sink
 * interfaces such as those named in ComSourceInterfaces, and each sink method has a delegate with
 * the same parameter list so managed handlers can subscribe. The static and high-tension shifts
 * are set through a void start method that takes the target value and a parameterless void wait
 * method, so neither call returns a value; only the Settled sink methods carry a double back. Slit
 * control appears in several interface generations whose members overlap.
 */
namespace IOM
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// FHidden hides the enum from type-library browsers. Its single value, 0, is the same dispatch
    /// id declared by DispId(0) on _IEnergyFilterDriftTubeSettingEvents.ValueChanged, so the two
    /// must change together.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum _EnergyFilterDriftTubeSettingEventIds
    {
        dispid_IEnergyFilterDriftTubeSettingEvents_ValueChanged = 0,
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum _EnergyFilterEventIds
    {
        /// <summary>
        /// Values run 0 to 13 without gaps, and each value is the dispatch id of one event.
        /// Inserting or reordering a member shifts every id after it, so each such id would no
        /// longer match the event the COM side raises.
        /// </summary>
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
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum _EnergyFilterMode
    {
        /// <summary>
        /// The integer value, not the name, crosses the COM boundary, so Imaging must stay 0 and
        /// Spectroscopy 1.
        /// </summary>
        EnergyFilterMode_Imaging = 0,
        EnergyFilterMode_Spectroscopy = 1,
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum _EnergyFilterSlitEventIds
    {
        /// <summary>
        /// The order InsertionStateChanged, WidthChanged, CenterChanged, AvailabilityChanged (0 to
        /// 3) matches the member order of IEnergyFilterSlitEvents3. For example, id 3 pairs with
        /// AvailabilityChanged, the member that only the third slit event interface adds.
        /// </summary>
        dispid_IEnergyFilterSlitEvents_InsertionStateChanged = 0,
        dispid_IEnergyFilterSlitEvents_WidthChanged = 1,
        dispid_IEnergyFilterSlitEvents_CenterChanged = 2,
        dispid_IEnergyFilterSlitEvents_AvailabilityChanged = 3,
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum _EnergyFilterZeroLossPeakCalibrationEventIds
    {
        dispid_IEnergyFilterZeroLossPeakCalibrationEvents_ValueChanged = 0,
    }
    
    /// <summary>
    /// The sink derives from IUnknown only, so the COM side reaches StateChanged through its vtable
    /// slot rather than by dispatch id.
    /// </summary>
    [ComImport()]
    [Guid("3102C391-73F0-4E95-A147-84C8F1611D8C")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnergyFilterShutteringEvents
    {
        
        /// <summary>
        /// PreserveSig keeps the signature exactly as written, so the call adds no HRESULT and
        /// raises no exception from one. Any failure inside a handler therefore stays on the
        /// managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StateChanged([In(), ComAliasName("IOM.EnergyFilterShutterState")] EnergyFilterShutterState State);
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM. Its parameter list must match StateChanged
    /// exactly so a handler of this type can stand in for the sink method.
    /// </summary>
    [ComVisible(false)]
    public delegate void IEnergyFilterShutteringEvents_StateChangedEventHandler([In(), ComAliasName("IOM.EnergyFilterShutterState")] EnergyFilterShutterState State);
    
    [ComImport()]
    [Guid("7A384BBE-36F3-4501-A294-53CE3B5409EA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IOM.IPrismEvents\0\0")]
    public partial class PrismClass : IPrism, Prism, IPrismEvents_Event
    {
        
        /// <summary>
        /// This coclass wrapper implements IPrism, so the extern InternalCall method has no managed
        /// body. The runtime forwards each call to the underlying COM object, and subscribers to
        /// IPrismEvents_Event are fed from the IPrismEvents source named above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsCalibrated();
    }
    
    [ComImport()]
    [Guid("3474E11F-3D3B-4352-A04A-3001A1DDA2CC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IOM.IStaticEnergyShiftEvents\0\0")]
    public partial class StaticEnergyShiftClass : IStaticEnergyShift, StaticEnergyShift, IStaticEnergyShiftEvents_Event
    {
        
        /// <summary>
        /// The method takes the target value and returns nothing. The outcome becomes visible only
        /// through WaitForStaticEnergyShiftSettled or the StaticEnergyShiftSettled event.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartSetStaticEnergyShift([In()] double pEmin);
        
        /// <summary>
        /// This member mirrors IStaticEnergyShift, which the class implements, so both paths reach
        /// the same COM method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WaitForStaticEnergyShiftSettled();
    }
    
    /// <summary>
    /// FDual together with FDispatchable lets callers use either the vtable or IDispatch. With no
    /// InterfaceType attribute, interop treats the interface as dual by default.
    /// </summary>
    [ComImport()]
    [Guid("5906E0D1-1636-4171-9A8F-4C3EC1A1EA61")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IEnergyFilterSlit
    {
        
        /// <summary>
        /// Dispatch ids are fixed per member rather than taken from declaration order; this one is
        /// 0x60020000 while IsAvailable below uses 0x60020009. Renumbering an id breaks late-bound
        /// callers that invoke by that id.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsInserted();
        
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();
        
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Retract();
        
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsAvailable();
    
        /// <summary>
        /// Width is both read and written through this property. IEnergyFilterSlit4 exposes the
        /// same value as separate GetWidth and SetWidth methods instead.
        /// </summary>
        double Width { get; set; }
        /// <summary>
        /// The range comes back as a COM interface pointer (MarshalAs Interface) rather than as a
        /// copied value.
        /// </summary>
        Rendario.Common.gen.RangeFloat WidthRange { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }
    
    /// <summary>
    /// The Events2 and Events3 delegates below have the same shapes pairwise. Only
    /// AvailabilityChanged has no Events2 counterpart.
    /// </summary>
    [ComVisible(false)]
    public delegate void IEnergyFilterSlitEvents2_CenterChangedEventHandler([In()] double Center);
    
    [ComVisible(false)]
    public delegate void IEnergyFilterSlitEvents2_InsertionStateChangedEventHandler([In()] bool IsInserted);
    
    [ComVisible(false)]
    public delegate void IEnergyFilterSlitEvents2_WidthChangedEventHandler([In()] double Width);
    
    [ComVisible(false)]
    public delegate void IEnergyFilterSlitEvents3_AvailabilityChangedEventHandler([In()] bool IsAvailable);
    
    [ComVisible(false)]
    public delegate void IEnergyFilterSlitEvents3_CenterChangedEventHandler([In()] double Center);
    
    [ComVisible(false)]
    public delegate void IEnergyFilterSlitEvents3_InsertionStateChangedEventHandler([In()] bool IsInserted);
    
    [ComVisible(false)]
    public delegate void IEnergyFilterSlitEvents3_WidthChangedEventHandler([In()] double Width);
    
    [ComImport()]
    [Guid("62C416EE-DDF0-45C1-917B-F8497C16539F")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnergyFilterZeroLossPeakCalibrationEvents2
    {
        
        /// <summary>
        /// The calibration value arrives as a double and, because of PreserveSig, no HRESULT
        /// travels back to the sender.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ValueChanged([In()] double Value);
    }
    
    [ComVisible(false)]
    public delegate void IEnergyFilterZeroLossPeakCalibrationEvents2_ValueChangedEventHandler([In()] double Value);
    
    /// <summary>
    /// This sink is IDispatch-only, so the COM side invokes it by dispatch id. DispId(0) is
    /// DISPID_VALUE in Automation, which fits DefaultMember naming ValueChanged as the default
    /// member for reflection.
    /// </summary>
    [ComImport()]
    [Guid("F0CD03DC-E0A7-48E9-A114-2B8A49D4CC54")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("ValueChanged")]
    public interface _IEnergyFilterDriftTubeSettingEvents
    {
        
        [DispId(0)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ValueChanged([In()] double Value);
    }
    
    [ComImport()]
    [Guid("816705A1-8BD6-40B2-9D87-07E327050E8C")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnergyShift
    {
        
        /// <summary>
        /// The total shift is read in a single call with no parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        double TotalEnergyShift();
    }
    
    [ComImport()]
    [Guid("489A561D-044C-472C-B9CE-5D526C316316")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnergyFilterShuttering
    {
        
        /// <summary>
        /// Open and Close take no arguments and return nothing, so the result must be read through
        /// IEnergyFilterShutteringEvents.StateChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Open();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
    }
    
    [ComImport()]
    [Guid("A7ACA73C-001B-41FF-8758-202D71216953")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHighTension
    {
        
        /// <summary>
        /// This call begins a change to the given value. WaitForHighTensionEnergyShift is the
        /// paired call, and it takes no value of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartSetHighTensionEnergyShift([In()] double HighTensionEnergyShift);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForHighTensionEnergyShift();
    }
    
    [ComImport()]
    [Guid("B1344DA5-6378-4B77-A89A-402F6A3251BA")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHighTensionEvents
    {
        
        /// <summary>
        /// The three members below occupy vtable slots in declaration order. Moving one would route
        /// the COM side's calls to the wrong handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HighTensionEnergyShiftChanged([In()] double Value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HighTensionEnergyShiftIsAvailableChanged([In()] bool IsAvailable);
        
        /// <summary>
        /// Settled carries the final energy shift, which is the only way to learn the reached value
        /// from the void start and wait calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HighTensionEnergyShiftSettled([In()] double energyShift);
    }
    
    /// <summary>
    /// These delegates pair one to one with the IHighTensionEvents methods and copy their parameter
    /// types.
    /// </summary>
    [ComVisible(false)]
    public delegate void IHighTensionEvents_HighTensionEnergyShiftChangedEventHandler([In()] double Value);
    
    [ComVisible(false)]
    public delegate void IHighTensionEvents_HighTensionEnergyShiftIsAvailableChangedEventHandler([In()] bool IsAvailable);
    
    [ComVisible(false)]
    public delegate void IHighTensionEvents_HighTensionEnergyShiftSettledEventHandler([In()] double energyShift);
    
    [ComImport()]
    [Guid("B14801C9-E24D-40E2-945E-30172DE8B134")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPrism
    {
        
        /// <summary>
        /// Unlike the dual slit interface, this IUnknown interface carries no dispatch ids, so only
        /// early-bound vtable calls reach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCalibrated();
    }
    
    [ComImport()]
    [Guid("C1135FEE-8640-42FE-9512-C57E27A33998")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStaticEnergyShift
    {
        
        /// <summary>
        /// PrismClass is not the implementer here; StaticEnergyShiftClass implements this interface
        /// with identical signatures.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartSetStaticEnergyShift([In()] double pEmin);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForStaticEnergyShiftSettled();
    }
    
    [ComImport()]
    [Guid("35B26BE1-2B38-4E2F-A00F-EFFD66DE8BE9")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IThermalSafety
    {
        
        /// <summary>
        /// Enter and Exit form a pair with no parameters and no return value, and the interface
        /// itself enforces no order between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnterThermalSafety();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExitThermalSafety();
    }
    
    [ComImport()]
    [Guid("E947966F-32DA-480E-8271-13A6C71B6C7E")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnergyFilterSlitEvents3
    {
        
        /// <summary>
        /// The first three members match IEnergyFilterSlitEvents2 slot for slot, and
        /// AvailabilityChanged is appended last. This keeps the earlier vtable positions identical
        /// across both generations.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void InsertionStateChanged([In()] bool IsInserted);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WidthChanged([In()] double Width);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CenterChanged([In()] double Center);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AvailabilityChanged([In()] bool IsAvailable);
    }
    
    [ComImport()]
    [Guid("F2AB9791-1064-48C3-B736-29AD0A3E0C5F")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnergyFilterSlitEvents2
    {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void InsertionStateChanged([In()] bool IsInserted);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WidthChanged([In()] double Width);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CenterChanged([In()] double Center);
    }
    
    [ComImport()]
    [Guid("9985B641-0177-436C-855B-D59DF570AF14")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface IEnergyFilterSlit4
    {
        /// <summary>
        /// WidthRange is declared first, so its getter takes the first vtable slot after IUnknown.
        /// Moving it would shift every method below.
        /// </summary>
        Rendario.Common.gen.RangeFloat WidthRange { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsAvailable();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsInserted();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Retract();
        
        /// <summary>
        /// Width and Center are read and written through Get/Set pairs here, where the first slit
        /// interface uses a property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetWidth();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetWidth([In()] double Width);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetCenter();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCenter([In()] double Center);
    }
    
    [ComImport()]
    [Guid("CA2A81E3-C918-4DD8-AEA4-598390E03B08")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnergyFilterSlit2
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsInserted();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Retract();
        
        /// <summary>
        /// Both range getters return COM interface pointers. Together they give the permitted width
        /// and center bounds that IEnergyFilterSlit2 exposes.
        /// </summary>
        [DispId(0x60010003)]
        Rendario.Common.gen.RangeFloat WidthRange
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60010006)]
        Rendario.Common.gen.RangeFloat CenterRange
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    [ComImport()]
    [Guid("85642824-3047-4EE9-B679-E46EC5A34E8E")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPrismEvents
    {
        
        /// <summary>
        /// The prism shift is the only value reported, delivered as a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PrismEnergyShiftChanged([In()] double Value);
    }
    
    [ComVisible(false)]
    public delegate void IPrismEvents_PrismEnergyShiftChangedEventHandler([In()] double Value);
    
    [ComImport()]
    [Guid("709599FB-E939-4846-8E58-5793C1B41F10")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IStaticEnergyShiftEvents
    {
        
        /// <summary>
        /// The new range arrives as an interface pointer, and the handler receives it through the
        /// matching RangeChanged delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StaticEnergyShiftRangeChanged([In(), MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.RangeFloat ppIStaticEnergyShiftRange);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StaticEnergyShiftChanged([In()] double Value);
        
        /// <summary>
        /// The order here (range, value, settled) fixes the vtable slots. The delegates below are
        /// separate types, so their order does not matter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StaticEnergyShiftSettled([In()] double Value);
    }
    
    /// <summary>
    /// Each delegate copies the parameter list of its IStaticEnergyShiftEvents method so a handler
    /// can stand in for that method.
    /// </summary>
    [ComVisible(false)]
    public delegate void IStaticEnergyShiftEvents_StaticEnergyShiftChangedEventHandler([In()] double Value);
    
    [ComVisible(false)]
    public delegate void IStaticEnergyShiftEvents_StaticEnergyShiftRangeChangedEventHandler([In(), MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.RangeFloat ppIStaticEnergyShiftRange);
    
    [ComVisible(false)]
    public delegate void IStaticEnergyShiftEvents_StaticEnergyShiftSettledEventHandler([In()] double Value);
}
