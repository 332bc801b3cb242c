/*
 * Wraps COM connection-point events as .NET events and declares the enums, structs and COM
 * interfaces that acquisition code passes across the interop boundary. Each event provider holds a
 * weak reference to a connection-point container. The first handler added looks up the connection
 * point for a fixed interface id, and each handler then gets its own sink helper, which is advised
 * on that point and keeps its cookie for later unadvising. The sink helper receives the COM
 * callback and forwards it to its stored delegate. Removing the last handler, or disposing,
 * unadvises and releases the connection point, so a later add starts over with a fresh lookup.
 */
namespace Iom4AcquisitionRCW
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    using System.Threading;

    internal sealed partial class IAvailableSegmentsEvents_EventProvider : IDisposable, IAvailableSegmentsEvents_Event
    {
        /// <summary>
        /// Weak so that the provider does not keep the COM source object alive; Init reads Target
        /// at the first add, not at construction.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, in the order added; null until Init runs and again
        /// after the last handler is removed or Dispose runs.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means "not connected"; add checks this field, not the list, to decide whether Init
        /// must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Resolves the connection point for the event interface identified by the byte array below
        /// and starts an empty helper list. If the container has been collected, Target is null and
        /// the cast and call throw, leaving both fields unchanged.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[] { 
                0x6d, 0x9a, 0x9c, 0x41, 0x72, 0xec, 0xa4, 0x43, 0xad, 0x40, 0x5c, 250, 0x76, 0x7e, 0x45, 0x43
             });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            // Set only after FindConnectionPoint returns, so a throwing lookup leaves the provider
            // still disconnected and the next add retries Init.
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Event add accessor: locks the provider, connects on first use, then advises a new sink
        /// for this handler.
        /// </summary>
        [SpecialName]
        public void add_AvailableSegmentsChanged(IAvailableSegmentsEvents_AvailableSegmentsChangedEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                // Monitor.Enter with the lockTaken flag lets the finally block release the lock
                // only if it was really acquired, even when an exception interrupts Enter.
                Monitor.Enter(this, ref lockTaken);
                // Lazy connection: the lookup happens on the first subscription, or on the first
                // one after the list was emptied and released.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A separate sink per handler means each subscription has its own cookie, so one
                // handler can be unadvised without touching the others.
                IAvailableSegmentsEvents_SinkHelper helper = new IAvailableSegmentsEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws, the helper is never added to the list, so the list holds only
                // sinks that the source has accepted.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // The delegate is set after Advise returns, so a callback arriving in between
                // reaches a sink whose delegate is still null; the sink's null check makes that
                // callback a no-op.
                helper.m_AvailableSegmentsChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Event remove accessor: finds the first sink whose delegate equals the handler, unadvises
        /// it, and tears down the connection when it was the only one.
        /// </summary>
        [SpecialName]
        public void remove_AvailableSegmentsChanged(IAvailableSegmentsEvents_AvailableSegmentsChangedEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // A null list means nothing was ever added or everything was already removed or
                // disposed, so removing does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Count is taken before RemoveAt; the loop is safe only because it breaks
                    // right after removing one entry.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IAvailableSegmentsEvents_SinkHelper helper = (IAvailableSegmentsEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so a handler added twice
                        // has two sinks and needs two removes; the first matching sink in add
                        // order goes first. An unmatched handler leaves everything as it was.
                        if ((helper.m_AvailableSegmentsChangedDelegate != null) && helper.m_AvailableSegmentsChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Count was read before the removal, so 1 here means the list is now
                            // empty. Example: with two handlers, removing one leaves count 2 and
                            // keeps the connection; removing the second sees count 1 and releases
                            // it.
                            if (count == 1)
                            {
                                // Releasing the runtime wrapper and nulling both fields returns
                                // the provider to its unconnected state, so the next add calls
                                // Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException at construction if the source object does not
        /// expose IConnectionPointContainer, rather than failing later at the first add.
        /// </summary>
        public IAvailableSegmentsEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
        }

        /// <summary>
        /// Unadvises every remaining sink and releases the connection point under the same lock as
        /// add and remove. A second call finds the connection point null and does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Sink cookies are only meaningful to the connection point that issued them,
                    // so they must be unadvised before that point is released.
                    foreach (IAvailableSegmentsEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Tells the garbage collector not to run a finalizer for this object once Dispose has
            // run.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// FHidden keeps the class out of type-library browsing, and ClassInterface None means COM
    /// callers reach it only through the event interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IAutoTemperatureControlEvents_SinkHelper : IAutoTemperatureControlEvents
    {
        /// <summary>
        /// Public so the provider can set it directly after Advise; null until then, and the
        /// callback checks for that.
        /// </summary>
        public IAutoTemperatureControlEvents_AutoTemperatureControlStateChangedEventHandler m_AutoTemperatureControlStateChangedDelegate = null;
        /// <summary>
        /// Cookie returned by Advise and passed to Unadvise; zero until the provider assigns it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source through the connection point; forwards the flag to the handler
        /// when one is attached.
        /// </summary>
        public void AutoTemperatureControlStateChanged(bool newSetting)
        {
            if (this.m_AutoTemperatureControlStateChangedDelegate != null)
            {
                this.m_AutoTemperatureControlStateChangedDelegate(newSetting);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly (the matching provider) creates sinks.
        /// </summary>
        internal IAutoTemperatureControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_AutoTemperatureControlStateChangedDelegate = null;
        }
    }

    internal sealed partial class IAutoTemperatureControlEvents_EventProvider : IDisposable, IAutoTemperatureControlEvents_Event
    {
        /// <summary>
        /// Weak reference to the event source, resolved only when the first handler connects.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lazy lookup as the other providers, but for this event interface's id; replaces the
        /// helper list with a new empty one each time it runs.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[] { 
                0xfe, 0xe8, 240, 0xe3, 0x72, 0x45, 0x63, 0x44, 0x9a, 0xf8, 0xa7, 0x95, 0xe5, 0xb8, 0x97, 0x69
             });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Add accessor for the temperature-control event; serialized with remove and Dispose
        /// through the provider's monitor.
        /// </summary>
        [SpecialName]
        public void add_AutoTemperatureControlStateChanged(IAutoTemperatureControlEvents_AutoTemperatureControlStateChangedEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IAutoTemperatureControlEvents_SinkHelper helper = new IAutoTemperatureControlEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise hands the sink to the COM source and yields the cookie that later
                // identifies this subscription.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_AutoTemperatureControlStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one subscription per call; the connection point is released only when the list
        /// goes from one entry to none.
        /// </summary>
        [SpecialName]
        public void remove_AutoTemperatureControlStateChanged(IAutoTemperatureControlEvents_AutoTemperatureControlStateChangedEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IAutoTemperatureControlEvents_SinkHelper helper = (IAutoTemperatureControlEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_AutoTemperatureControlStateChangedDelegate != null) && helper.m_AutoTemperatureControlStateChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The pre-removal count of 1 marks the last subscriber, so the
                            // connection is dropped and the list discarded.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Stores the source only weakly; no COM call is made until a handler is added.
        /// </summary>
        public IAutoTemperatureControlEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
        }

        /// <summary>
        /// Disconnects all remaining subscribers at once; safe to repeat because it tests the
        /// connection point first.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IAutoTemperatureControlEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Values 0 to 5 are set explicitly and must match the numbers the COM side sends in
    /// AcquisitionStateChanged.
    /// </summary>
    public enum AcquisitionState
    {
        AcquisitionState_NotReady = 0,
        AcquisitionState_Idle = 1,
        AcquisitionState_Active = 2,
        AcquisitionStateInactive = 3,
        AcquisitionStateProcessing = 4,
        AcquisitionStateWaiting = 5
    }

    /// <summary>
    /// Members take the implicit values 0, 1 and 2 in declaration order, so reordering them changes
    /// what is marshalled.
    /// </summary>
    public enum AutoBeamBlankMode
    {
        AutoBeamBlankMode_Off,
        AutoBeamBlankMode_BlankWhenIdleTEM,
        AutoBeamBlankMode_BlankWhenIdle
    }

    /// <summary>
    /// Sequential layout with 8-byte packing must match the unmanaged struct; field order and types
    /// decide the offsets.
    /// </summary>
    [Guid("C2216F98-99E4-46C1-AC58-A1A46CA8A475"), StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct CalibratedGainOffset
    {
        public int segmentId;
        public double shapingTime;
        public double gain;
        public double offset;
        /// <summary>
        /// VariantBool marshals the field as a 16-bit VARIANT_BOOL, where -1 is true and 0 is
        /// false, not as a 4-byte Win32 BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool calibrated;
    }

    public enum CalibrationState
    {
        CalibrationState_NotReady = 0,
        CalibrationState_Idle = 1,
        CalibrationState_Active = 2
    }

    [Guid("2BFA2BA1-93D7-407A-9C4C-403CAA6F106B"), StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct CalibrationStorageIdentification
    {
        public int identifier;
        /// <summary>
        /// Marshalled as a BSTR, so the string crosses as a length-prefixed COM string allocated by
        /// the system allocator.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
    }

    public enum CoordinateOrigins
    {
        CoordinateOrigins_ColumnOptics,
        CoordinateOrigins_EnergyFilterOptics
    }

    public enum CorrectionMode
    {
        CorrectionMode_None = 0,
        CorrectionMode_Dark = 1,
        CorrectionMode_DarkAndGain = 2
    }

    public enum DetectorLocation
    {
        DetectorLocation_Octagon = 0,
        DetectorLocation_WideAngle = 1,
        DetectorLocation_FluorescentScreen = 2,
        DetectorLocation_BottomMounted = 3,
        DetectorLocation_EnergyFilter = 4,
        DetectorLocationEFTEM = 5,
        DetectorLocationScreen = 6,
        DetectorLocationTechnoscan = 7,
        DetectorLocationVistascan = 8
    }

    /// <summary>
    /// The first three members are implicit 0, 1 and 2, and the explicit values continue from 3, so
    /// all six stay distinct.
    /// </summary>
    public enum DoseFractionPreviewState
    {
        DoseFractionPreview_Waiting,
        DoseFractionPreview_Previewing,
        DoseFractionPreview_Completed,
        DoseFractionPreviewStateAvailable = 3,
        DoseFractionPreviewStatePreviewNotDefined = 4,
        DoseFractionPreviewStateStopped = 5
    }

    /// <summary>
    /// Packed to 4 bytes; the trailing VARIANT_BOOL is 2 bytes, so the layout depends on both the
    /// packing and this marshalling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct DynamicRangeCapabilities
    {
        public int maximumStepsLow;
        public int maximumStepsHigh;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool supportsHighDynamicRange;
    }

    public enum DynamicRangeOptions
    {
        DynamicRangeOptions_Low = 0,
        DynamicRangeOptions_Normal = 1,
        DynamicRangeOptions_High = 2,
        /// <summary>
        /// Alias names share the values of the underscored members, so either spelling converts to
        /// the same number.
        /// </summary>
        DynamicRangeOptionsHigh = DynamicRangeOptions_High,
        DynamicRangeOptionsLow = DynamicRangeOptions_Low,
        DynamicRangeOptionsNormal = DynamicRangeOptions_Normal
    }

    [Guid("9C477A7E-4475-4257-9FCA-8B4C47855B18"), StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct EelsSensorAreaInformation
    {
        public int sensorAreaId;
        /// <summary>
        /// Nested structs are laid out inline in order, so this struct's size depends on the
        /// layouts of Size2dInt and Size2dDouble.
        /// </summary>
        public Size2dInt imagingArea;
        public Size2dDouble PhysicalPixelSize;
        public Size2dDouble imagingAreaPositionFromReference;
    }

    public enum EelsSequenceCustomizationKey
    {
        EelsSequenceCustomizationKey_ParallelSensorReadout,
        EelsSequenceCustomizationKey_DtdPartOfSequence,
        EelsSequenceCustomizationKey_CddPartOfSequence,
        EelsSequenceCustomizationKey_SdPartOfSequence,
        EelsSequenceCustomizationKey_FocusCorrection,
        EelsSequenceCustomizationKey_CddDtdCorrection,
        EelsSequenceCustomizationKey_FixedFrequencyReadout,
        EelsSequenceCustomizationKey_FixedFrequencyReadoutValue,
        EelsSequenceCustomizationKey_CddPositions,
        EelsSequenceCustomizationKey_CddPositionsValue
    }

    [Guid("AB18635C-1026-4212-A516-36BA530683A1"), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ElementLine
    {
        public int protonNumber;
        /// <summary>
        /// An enum field marshals as its underlying integer, so the struct stays two 4-byte
        /// integers under 4-byte packing.
        /// </summary>
        public TransitionType transition;
    }

    [Guid("0F58A1F6-D284-437A-8958-58DD4ABDAD88"), StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct ExposureSettingsFreeEELS
    {
        public double frameExposureTime;
        /// <summary>
        /// Unsigned 32-bit count following a double; with 8-byte packing the struct occupies 16
        /// bytes.
        /// </summary>
        public uint numberOfFramesToAverage;
    }

    [Guid("27986624-1CA2-4CAC-9880-BF0901691452"), StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct ExposureSettingsMultiEELS
    {
        public double driftTubeEnergyOffset;
        public double frameExposureTime;
        public uint numberOfFramesToAverage;
    }

    public enum ExternalControlState
    {
        ExternalControlState_Disabled,
        ExternalControlState_Enabled
    }

    /// <summary>
    /// Only the first three values have aliases; FixedReadoutArea_Eighth (3) has no alternate name.
    /// </summary>
    public enum FixedReadoutArea
    {
        FixedReadoutArea_Full,
        FixedReadoutArea_Half,
        FixedReadoutArea_Quarter,
        FixedReadoutArea_Eighth,
        FixedReadoutAreaFull = FixedReadoutArea_Full,
        FixedReadoutAreaHalf = FixedReadoutArea_Half,
        FixedReadoutAreaQuarter = FixedReadoutArea_Quarter
    }

    /// <summary>
    /// An IUnknown-based interface is called through its vtable, so the order of members here must
    /// match the COM definition exactly; reordering or inserting members calls the wrong slots.
    /// </summary>
    [ComImport, Guid("E819A9AE-9377-492B-AECB-61958B3C1C14"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAcquisitionControl
    {
        [DispId(0x60010000)]
        AcquisitionState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The result comes back as a raw IUnknown wrapped in object; callers cast it to whatever
        /// interface they need.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Start();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("E62BCBB5-70A2-4EE0-8E1A-10CEEEB42AC1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAcquisitionControlEvents
    {
        /// <summary>
        /// PreserveSig with a void return means a failing HRESULT from this callback is not turned
        /// into an exception.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall)]
        void AcquisitionStateChanged([In] AcquisitionState newState);
    }

    /// <summary>
    /// ComVisible false keeps this delegate type out of COM registration; it exists only for the
    /// .NET event.
    /// </summary>
    [ComVisible(false)]
    public delegate void IAcquisitionControlEvents_AcquisitionStateChangedEventHandler([In] AcquisitionState newState);

    [Guid("51A1011D-BAB5-411D-A258-2477F209DD5C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IAcquisitionControlTracker
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForCompleted();
    }

    [Guid("17EC221A-1BDA-4E3B-904C-4063718199C1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IAcquisitionExposureControl
    {
        /// <summary>
        /// Property with getter and setter, which take two consecutive vtable slots in get-then-set
        /// order.
        /// </summary>
        [DispId(0x60010000)]
        bool CloseShutterDuringReadout { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("D2A37070-2203-424D-A954-790F37C36E5D"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IAcquisitionFactory
    {
        /// <summary>
        /// Declared as a method rather than a property so it can take the interface id by
        /// reference.
        /// </summary>
        [DispId(0x60010000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_SupportsAcquisitionMode([In] ref Guid iid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object CreateAcquisitionMode([In] ref Guid iid);
    }

    [TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, Guid("FF8E06F1-5E49-48EB-8651-EFEE45948B60")]
    public interface IAcquisitionOutput
    {
        /// <summary>
        /// Returns the output as an untyped IUnknown wrapper; its concrete interface is left to the
        /// caller.
        /// </summary>
        [DispId(0x60010000)]
        object Output { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("D4D33C9D-FF46-4E06-B1B1-7EAE1364D754"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IAlignIntegratedImage
    {
        [DispId(0x60010000)]
        bool AlignIntegratedImage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// DispId 0x60010002 follows the getter and setter of the previous property, which use the
        /// preceding ids.
        /// </summary>
        [DispId(0x60010002)]
        double MinimumExposureTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class ISystemHeatingCycleSupportEvents_SinkHelper : ISystemHeatingCycleSupportEvents
    {
        /// <summary>
        /// Invoked by the sink's callback method; left null until the provider attaches a handler
        /// after advising.
        /// </summary>
        public ISystemHeatingCycleSupportEvents_SystemHeatingSupportStateChangedEventHandler m_SystemHeatingSupportStateChangedDelegate = null;
        public int m_dwCookie;

        /// <summary>
        /// Forwards the new state to the attached handler; ignores the call while no handler is
        /// attached.
        /// </summary>
        public void SystemHeatingSupportStateChanged(SystemHeatingSupportState newState)
        {
            if (this.m_SystemHeatingSupportStateChangedDelegate != null)
            {
                this.m_SystemHeatingSupportStateChangedDelegate(newState);
            }
        }

        internal ISystemHeatingCycleSupportEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SystemHeatingSupportStateChangedDelegate = null;
        }
    }

    internal sealed partial class ISystemHeatingCycleSupportEvents_EventProvider : IDisposable, ISystemHeatingCycleSupportEvents_Event
    {
        /// <summary>
        /// Held weakly; if the source is collected before the first add, Init fails when it reads
        /// the reference.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the heating-support event connection point and resets the helper list; called
        /// only while the provider's lock is held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[] { 
                0xc0, 0xa2, 0x69, 0xf1, 0x69, 0xa9, 0x7d, 0x48, 150, 0x5b, 15, 8, 210, 0xf8, 0xe2, 0xc4
             });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Advises a new sink for each handler, even one already added, so duplicates produce
        /// separate callbacks.
        /// </summary>
        [SpecialName]
        public void add_SystemHeatingSupportStateChanged(ISystemHeatingCycleSupportEvents_SystemHeatingSupportStateChangedEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ISystemHeatingCycleSupportEvents_SinkHelper helper = new ISystemHeatingCycleSupportEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_SystemHeatingSupportStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Stops at the first matching sink; other sinks with the same handler stay advised.
        /// </summary>
        [SpecialName]
        public void remove_SystemHeatingSupportStateChanged(ISystemHeatingCycleSupportEvents_SystemHeatingSupportStateChangedEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ISystemHeatingCycleSupportEvents_SinkHelper helper = (ISystemHeatingCycleSupportEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_SystemHeatingSupportStateChangedDelegate != null) && helper.m_SystemHeatingSupportStateChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The container is cast eagerly, so a source without connection points fails here.
        /// </summary>
        public ISystemHeatingCycleSupportEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
        }

        /// <summary>
        /// Unadvises sinks in list order, then releases the connection point and forgets the list.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (ISystemHeatingCycleSupportEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IGainAdjustmentAutoResetToDefaultEvents_SinkHelper : IGainAdjustmentAutoResetToDefaultEvents
    {
        /// <summary>
        /// Parameterless delegate: the event carries no data, only the fact that it happened.
        /// </summary>
        public IGainAdjustmentAutoResetToDefaultEvents_gainAutoResetToDefaultEventHandler m_gainAutoResetToDefaultDelegate = null;
        public int m_dwCookie;

        /// <summary>
        /// COM callback with no arguments; invokes the handler if one is attached and otherwise
        /// returns without effect.
        /// </summary>
        public void gainAutoResetToDefault()
        {
            if (this.m_gainAutoResetToDefaultDelegate != null)
            {
                this.m_gainAutoResetToDefaultDelegate();
            }
        }

        internal IGainAdjustmentAutoResetToDefaultEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_gainAutoResetToDefaultDelegate = null;
        }
    }

    internal sealed partial class IGainAdjustmentAutoResetToDefaultEvents_EventProvider : IDisposable, IGainAdjustmentAutoResetToDefaultEvents_Event
    {
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Resolves the connection point for the gain-reset event; until this runs, remove and
        /// Dispose find nothing to do.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[] { 
                0x97, 0xea, 50, 0xbc, 0xab, 0xf9, 0xc1, 0x40, 0x98, 0x61, 130, 0x39, 0xc0, 0x21, 0x94, 0xb3
             });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Connects on first use, then advises and records a sink; the lock is always released in
        /// the finally block.
        /// </summary>
        [SpecialName]
        public void add_gainAutoResetToDefault(IGainAdjustmentAutoResetToDefaultEvents_gainAutoResetToDefaultEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IGainAdjustmentAutoResetToDefaultEvents_SinkHelper helper = new IGainAdjustmentAutoResetToDefaultEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_gainAutoResetToDefaultDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Matches by delegate equality and, for the last subscriber, drops the connection point so
        /// a later add looks it up again.
        /// </summary>
        [SpecialName]
        public void remove_gainAutoResetToDefault(IGainAdjustmentAutoResetToDefaultEvents_gainAutoResetToDefaultEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IGainAdjustmentAutoResetToDefaultEvents_SinkHelper helper = (IGainAdjustmentAutoResetToDefaultEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_gainAutoResetToDefaultDelegate != null) && helper.m_gainAutoResetToDefaultDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Keeps only a weak reference to the source; connecting waits for the first handler.
        /// </summary>
        public IGainAdjustmentAutoResetToDefaultEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
        }

        /// <summary>
        /// Final teardown under the provider lock; a provider that never connected skips straight
        /// to suppressing finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IGainAdjustmentAutoResetToDefaultEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
