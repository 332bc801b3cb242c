/*
 * Declares managed views of COM types for detectors, reduced scan areas, resolutions, restriction
 * geometry and retractable devices, so .NET code can call the instrument objects and receive their
 * events through runtime interop. Interfaces bound through IUnknown, or dual by default, are
 * called through vtable slots, so the order of their members is the binary contract. Dispatch-only
 * event interfaces are called back by DISPID, so there the DispId values must match the event
 * source, while the order of the methods does not matter. Each ComVisible(false) delegate copies
 * one sink method's parameters, so ordinary .NET handlers can be attached for that event. The
 * coclass IRCameraDetectorClass names its two event source interfaces in one string, separated by
 * NUL characters and ended by a double NUL.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Class IRCameraDetectorClass
    /// Guid: 6E8E69CD-202B-4B25-B64D-EF426A7E1BA7
    /// </summary>
    [ComImport()]
    [Guid("6E8E69CD-202B-4B25-B64D-EF426A7E1BA7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IIRDetectorEvents\0Rendario.XT.Instrument.gen.IDetectorEvents\0\0")]
    public partial class IRCameraDetectorClass : IIRCameraDetector, IRCameraDetector, IIRDetectorEvents_Event, IDetector, IDetectorEvents_Event
    {
        /// <summary>
        /// Method CalculateBackgroundCorrection
        /// DISPID: 23
        /// Virtual: True
        /// </summary>
        [DispId(23)]
        public virtual extern void CalculateBackgroundCorrection();
    }

    /// <summary>
    /// Interface IRawEdsControl
    /// Guid: 4EFAB175-1E26-49EB-8E20-EA93D2CAF693
    /// </summary>
    [ComImport()]
    [Guid("4EFAB175-1E26-49EB-8E20-EA93D2CAF693")]
    [TypeLibType(TypeLibTypeFlags.FDual)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRawEdsControl
    {
        /// <summary>
        /// Method SubscribeEdsEventsAcquisition
        /// DISPID: 1610678272
        /// </summary>
        [DispId(1610678272)]
        void SubscribeEdsEventsAcquisition([In()][MarshalAs(UnmanagedType.Interface)] IEdsEventsAcquisition Client);

        /// <summary>
        /// Method UnsubscribeEdsEventsAcquisition
        /// DISPID: 1610678273
        /// </summary>
        [DispId(1610678273)]
        void UnsubscribeEdsEventsAcquisition([In()][MarshalAs(UnmanagedType.Interface)] IEdsEventsAcquisition Client);

        /// <summary>
        /// Method SubscribeEdsTraceAcquisition
        /// DISPID: 1610678274
        /// </summary>
        [DispId(1610678274)]
        void SubscribeEdsTraceAcquisition([In()][MarshalAs(UnmanagedType.Interface)] IEdsTraceAcquisition Client);

        /// <summary>
        /// Method UnsubscribeEdsTraceAcquisition
        /// DISPID: 1610678275
        /// </summary>
        [DispId(1610678275)]
        void UnsubscribeEdsTraceAcquisition([In()][MarshalAs(UnmanagedType.Interface)] IEdsTraceAcquisition Client);

        /// <summary>
        /// Property EdsEventsEnabled 
        /// DISPID: 1610678276
        /// </summary>
        [DispId(1610678276)]
        bool EdsEventsEnabled
        {
            // IRawEdsControl is bound through IUnknown, so this getter and then the setter each
            // take their own vtable slot in declaration order; the DispId values are not used to
            // route these calls.
            [DispId(1610678276)]
            get;

            // The [In] attribute here applies to the setter's implicit value parameter, the flag
            // the object receives.
            [param: In()]
            [DispId(1610678276)]
            set;
        }

        /// <summary>
        /// Property EdsTraceEnabled 
        /// DISPID: 1610678277
        /// </summary>
        [DispId(1610678277)]
        bool EdsTraceEnabled
        {
            // This is the same get-then-set slot pair as EdsEventsEnabled; moving or swapping
            // these accessors would shift every later slot, including the TraceSource indexer.
            [DispId(1610678277)]
            get;

            [param: In()]
            [DispId(1610678277)]
            set;
        }

        /// <summary>
        /// Property TraceSource 
        /// DISPID: 1610678278
        /// </summary>
        [IndexerName("TraceSource")]
        [DispId(1610678278)]
        _enEdsTraceSource this[[In()] int channel]
        {
            // In C# this is used as control[channel]; IndexerName only sets the metadata name
            // TraceSource. The channel is not range-checked on the managed side.
            [DispId(1610678278)]
            get;

            // The setter receives the channel index and then the new _enEdsTraceSource value, both
            // as inputs.
            [param: In()]
            [DispId(1610678278)]
            set;
        }

        /// <summary>
        /// Property NumTraceChannels 
        /// DISPID: 1610678279
        /// </summary>
        [DispId(1610678279)]
        int NumTraceChannels
        {
            // NumTraceChannels can be written as well as read, and nothing here ties its value to
            // the channel argument of the indexer.
            [DispId(1610678279)]
            get;

            [param: In()]
            [DispId(1610678279)]
            set;
        }
    }

    /// <summary>
    /// Interface IRedoDriftCorrectionRescanImage
    /// Guid: DD170951-CAF1-4CBF-96E0-800C73537F50
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DD170951-CAF1-4CBF-96E0-800C73537F50")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRedoDriftCorrectionRescanImage
    {
        /// <summary>
        /// Property RedoRescan 
        /// DISPID: 1610678272
        /// </summary>
        [DispId(1610678272)]
        bool RedoRescan
        {
            // There is no DispId here, and none is needed: with IUnknown binding only the slot
            // order counts, getter first and then setter.
            get;

            [param: In()]
            set;
        }
    }

    /// <summary>
    /// With no InterfaceType attribute this interface defaults to dual, so early-bound calls go
    /// through vtable slots after the IDispatch methods, while late-bound callers use DispIds 4, 5,
    /// 11 and 12.
    /// </summary>
    [ComImport()]
    [Guid("30D77445-4095-4550-9AF2-7E83940FF0DC")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IReducedAreaSettings
    {
        /// <summary>
        /// All three values come back through out parameters in one call, e.g.
        /// settings.GetResolution(out int w, out int h, out int d).
        /// </summary>
        [DispId(4)]
        void GetResolution(out int Width, out int Height, out int Depth);

        /// <summary>
        /// The parameter order matches GetResolution and OnResolutionChanged, so values can be
        /// passed between them unchanged.
        /// </summary>
        [DispId(5)]
        void SetResolution([In()]int Width, [In()]int Height, [In()]int Depth);

        /// <summary>
        /// The edges come in the order Left, Right, Top, Bottom, not the Left, Top, Right, Bottom
        /// order often used for rectangles, so callers must keep to this sequence.
        /// </summary>
        [DispId(11)]
        void GetPosition(out double Left, out double Right, out double Top, out double Bottom);

        /// <summary>
        /// The edges go in the same Left, Right, Top, Bottom order as GetPosition.
        /// </summary>
        [DispId(12)]
        void SetPosition([In()]double Left, [In()]double Right, [In()]double Top, [In()]double Bottom);
    }

    /// <summary>
    /// This is a dispatch-only sink: the source calls it through IDispatch::Invoke with DISPID 1 or
    /// 2, so handlers are matched by DispId rather than by method position.
    /// </summary>
    [ComImport()]
    [Guid("9137211C-2462-4515-A567-6F4D78BDA1A7")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReducedAreaSettingsEvents
    {
        [DispId(1)]
        void OnResolutionChanged([In()]int Width, [In()]int Height, [In()]int Depth);

        [DispId(2)]
        void OnPositionChanged([In()]double Left, [In()]double Right, [In()]double Top, [In()]double Bottom);
    }

    /// <summary>
    /// The signature mirrors OnPositionChanged, including its Left, Right, Top, Bottom order, so a
    /// .NET handler receives the four edges exactly as the sink does.
    /// </summary>
    [ComVisible(false)]
    public delegate void IReducedAreaSettingsEvents_OnPositionChangedEventHandler([In()]double Left, [In()]double Right, [In()]double Top, [In()]double Bottom);

    /// <summary>
    /// The signature mirrors OnResolutionChanged: width, height, then depth.
    /// </summary>
    [ComVisible(false)]
    public delegate void IReducedAreaSettingsEvents_OnResolutionChangedEventHandler([In()]int Width, [In()]int Height, [In()]int Depth);

    /// <summary>
    /// Interface IResolutions
    /// Guid: 6C9C987F-A06A-4FDF-8B48-EB8DCBA29694
    /// </summary>
    [ComImport()]
    [Guid("6C9C987F-A06A-4FDF-8B48-EB8DCBA29694")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IResolutions : IEnumerable
    {
        /// <summary>
        /// Method GetEnumerator 
        /// DISPID: -4
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Property Item 
        /// DISPID: 0
        /// </summary>
        [DispId(0)]
        ScanResolution this[[In()]int Index]
        {
            // Index is passed straight to the collection object, which decides its base and range.
            // A foreach loop goes through GetEnumerator at DISPID -4, whose custom marshaler wraps
            // the object's IEnumVARIANT as an IEnumerator.
            [DispId(0)]
            get;
        }

        /// <summary>
        /// Property Count 
        /// DISPID: 1
        /// </summary>
        [DispId(1)]
        int Count
        {
            // Count is read-only and has DispId 1 in this interface.
            [DispId(1)]
            get;
        }

        /// <summary>
        /// Method GetResolutionIndex
        /// DISPID: 2
        /// </summary>
        [DispId(2)]
        int GetResolutionIndex([In()]int Width, [In()]int Height);
    }

    /// <summary>
    /// Only a read-only Type of the RestricitonGeometryType enum is exposed; the enum's spelling is
    /// as declared and must be used that way.
    /// </summary>
    [ComImport()]
    [Guid("441F3D9C-9397-4EBF-9B78-D93BB50EF4EE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRestrictionGeometry
    {
        /// <summary>
        /// Property Type 
        /// DISPID: 1610678272
        /// </summary>
        [DispId(1610678272)]
        RestricitonGeometryType Type
        {
            // With a getter only, this interface has a single vtable slot after the IUnknown
            // methods.
            get;

        }
    }

    /// <summary>
    /// The factory's two methods are vtable slots in declaration order, and each returns its
    /// geometry as an interface pointer.
    /// </summary>
    [ComImport()]
    [Guid("203C828A-877D-4084-9E5D-542207CCA93E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRestrictionGeometryFactory
    {
        /// <summary>
        /// MarshalAs(UnmanagedType.Interface) on the return makes the runtime hand back the COM
        /// pointer typed as IHyperCubeRestrictionGeometry.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IHyperCubeRestrictionGeometry CreateHyperCubeGeometry([In()]AllowedPositionRange __MIDL__IRestrictionGeometryFactory0000);

        /// <summary>
        /// This is the cylindric counterpart, taking HyperCylindricLimits and returning
        /// IHyperCylindricRestrictionGeometry.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IHyperCylindricRestrictionGeometry CreateHyperCylindricGeometry([In()]HyperCylindricLimits __MIDL__IRestrictionGeometryFactory0001);
    }

    /// <summary>
    /// COM vtables are not built from .NET interface inheritance, so Insert and Retract are
    /// redeclared with new as this interface's first two slots, in IRetractableDevice's order,
    /// before GetConnected.
    /// </summary>
    [ComImport()]
    [Guid("84EED4D9-1C07-495F-88F2-422DC1703781")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRetractableDetector : IRetractableDevice
    {
        /// <summary>
        /// Method Insert
        /// </summary>
        new void Insert();

        /// <summary>
        /// Method Retract
        /// </summary>
        new void Retract();

        /// <summary>
        /// Method GetConnected
        /// </summary>
        enDetectorType GetConnected();
    }

    /// <summary>
    /// DefaultMember names OnStateChanged because it holds DISPID 0, the default member of a
    /// dispatch interface. DispIds 0 to 2 repeat IRetractableDeviceEvents, and DISPID 3 adds the
    /// connected-detector change.
    /// </summary>
    [ComImport()]
    [Guid("D1C91F96-E6DB-461F-8971-22DBE74F5E25")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("OnStateChanged")]
    public interface IRetractableDetectorEvents
    {
        [DispId(0)]
        void OnStateChanged([In()]RetractableDeviceState State);

        [DispId(1)]
        void OnInsertAllowedChanged([In()]bool InsertAllowed);

        [DispId(2)]
        void OnRetractAllowedChanged([In()]bool RetractAllowed);

        /// <summary>
        /// This reports the connected detector type, the same enDetectorType that GetConnected
        /// returns.
        /// </summary>
        [DispId(3)]
        void OnConnectedChanged([In()]enDetectorType detectorType);
    }

    /// <summary>
    /// OnConnectedChanged is the one event this sink has beyond IRetractableDeviceEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRetractableDetectorEvents_OnConnectedChangedEventHandler([In()]enDetectorType detectorType);

    [ComVisible(false)]
    public delegate void IRetractableDetectorEvents_OnInsertAllowedChangedEventHandler([In()]bool InsertAllowed);

    [ComVisible(false)]
    public delegate void IRetractableDetectorEvents_OnRetractAllowedChangedEventHandler([In()]bool RetractAllowed);

    /// <summary>
    /// This is the handler for DISPID 0, the default member of IRetractableDetectorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRetractableDetectorEvents_OnStateChangedEventHandler([In()]RetractableDeviceState State);

    /// <summary>
    /// This is the base of IRetractableDetector; its Insert and Retract slots are the ones that
    /// interface redeclares, so their order must stay the same in both.
    /// </summary>
    [ComImport()]
    [Guid("8E9A3449-2BD1-4E10-96E4-C144CB8D9D88")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRetractableDevice
    {
        /// <summary>
        /// Method Insert
        /// </summary>
        void Insert();

        /// <summary>
        /// Method Retract
        /// </summary>
        void Retract();
    }

    /// <summary>
    /// This sink carries the same three DispIds, 0 to 2, as the first three methods of
    /// IRetractableDetectorEvents.
    /// </summary>
    [ComImport()]
    [Guid("836B2915-EF43-48F9-AD11-8A17C991999E")]
    [DefaultMember("OnStateChanged")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRetractableDeviceEvents
    {
        [DispId(0)]
        void OnStateChanged([In()]RetractableDeviceState State);

        [DispId(1)]
        void OnInsertAllowedChanged([In()]bool InsertAllowed);

        [DispId(2)]
        void OnRetractAllowedChanged([In()]bool RetractAllowed);
    }

    [ComVisible(false)]
    public delegate void IRetractableDeviceEvents_OnInsertAllowedChangedEventHandler([In()]bool InsertAllowed);

    [ComVisible(false)]
    public delegate void IRetractableDeviceEvents_OnRetractAllowedChangedEventHandler([In()]bool RetractAllowed);

    [ComVisible(false)]
    public delegate void IRetractableDeviceEvents_OnStateChangedEventHandler([In()]RetractableDeviceState State);

    /// <summary>
    /// GetPorts takes elementType as a BSTR and returns a string array, which interop marshals as a
    /// SAFEARRAY of BSTRs by default.
    /// </summary>
    [ComImport()]
    [Guid("3FE96B02-7E0A-11EE-B962-0242AC120002")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRetractableDevices
    {
        string[] GetPorts([In()][MarshalAs(UnmanagedType.BStr)]string elementType);
    }

    /// <summary>
    /// This is a single-event sink; OnStateChanged is both DISPID 0 and the default member.
    /// </summary>
    [ComImport()]
    [Guid("E460C1C7-A66A-4402-A3BA-E85914DB9BA1")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("OnStateChanged")]
    public interface IRetractableMinipixStateEvents
    {
        [DispId(0)]
        void OnStateChanged([In()]enRetractableMinipixState State);
    }

    [ComVisible(false)]
    public delegate void IRetractableMinipixStateEvents_OnStateChangedEventHandler([In()]enRetractableMinipixState State);

    /// <summary>
    /// The DispIds run out of declaration order (4, 5, 9, 2, 3, 6, 7, 8, 1). Since calls arrive by
    /// DISPID through IDispatch, the values must match the source while the order of the methods
    /// does not matter.
    /// </summary>
    [ComImport()]
    [Guid("C95C7E42-5B9C-4003-BF65-476127D94BDE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRetractableStateControlEvents
    {
        /// <summary>
        /// This reports the current state; OnTargetValueChanged reports the requested one, the
        /// value given to SetTargetValue.
        /// </summary>
        [DispId(4)]
        void OnValueChanged([In()]enRetractableStemState State);

        [DispId(5)]
        void OnTargetValueChanged([In()]enRetractableStemState State);

        [DispId(9)]
        void OnFinished();

        [DispId(2)]
        void OnControllableChanged([In()]bool Value);

        [DispId(3)]
        void OnAbortableChanged([In()]bool Value);

        [DispId(6)]
        void OnStateAllowedChanged([In()]enRetractableStemState State);

        [DispId(7)]
        void OnStateDisallowedChanged([In()]enRetractableStemState State);

        /// <summary>
        /// MarshalAs(UnmanagedType.Error) marks Error as an HRESULT, so a negative value is a
        /// failure code, which Marshal.GetExceptionForHR can turn into an exception.
        /// </summary>
        [DispId(8)]
        void OnError([In()][MarshalAs(UnmanagedType.Error)]int Error);

        /// <summary>
        /// Value is an int, not a bool like the other change flags in this sink.
        /// </summary>
        [DispId(1)]
        void _OnSynchronizedChanged([In()]int Value);
    }

    [ComVisible(false)]
    public delegate void IRetractableStateControlEvents_OnAbortableChangedEventHandler([In()]bool Value);

    [ComVisible(false)]
    public delegate void IRetractableStateControlEvents_OnControllableChangedEventHandler([In()]bool Value);

    /// <summary>
    /// This keeps OnError's HRESULT marshaling, so the handler receives the same int code.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRetractableStateControlEvents_OnErrorEventHandler([In()][MarshalAs(UnmanagedType.Error)]int Error);

    [ComVisible(false)]
    public delegate void IRetractableStateControlEvents_OnFinishedEventHandler();

    [ComVisible(false)]
    public delegate void IRetractableStateControlEvents_OnStateAllowedChangedEventHandler([In()]enRetractableStemState State);

    [ComVisible(false)]
    public delegate void IRetractableStateControlEvents_OnStateDisallowedChangedEventHandler([In()]enRetractableStemState State);

    [ComVisible(false)]
    public delegate void IRetractableStateControlEvents_OnTargetValueChangedEventHandler([In()]enRetractableStemState State);

    [ComVisible(false)]
    public delegate void IRetractableStateControlEvents_OnValueChangedEventHandler([In()]enRetractableStemState State);

    /// <summary>
    /// The double underscore comes from the sink method's leading underscore in
    /// _OnSynchronizedChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRetractableStateControlEvents__OnSynchronizedChangedEventHandler([In()]int Value);

    /// <summary>
    /// This is a single-event sink for the four-state stem; DISPID 0 is the default member.
    /// </summary>
    [ComImport()]
    [Guid("B89531AB-5864-4F08-BB33-710D720A28EE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("OnStateChanged")]
    public interface IRetractableStem4StateEvents
    {
        [DispId(0)]
        void OnStateChanged([In()]enRetractableStem4State State);
    }

    [ComVisible(false)]
    public delegate void IRetractableStem4StateEvents_OnStateChangedEventHandler([In()]enRetractableStem4State State);

    /// <summary>
    /// This interface is dual by default, and SetTargetValue at DispId 1 is its only member.
    /// </summary>
    [ComImport()]
    [Guid("7A6C0E38-C976-403E-B42B-265EA0879A3E")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRetractableStemStateControl
    {
        /// <summary>
        /// Omitting CallType passes enCallTypeSynchronous; C# fills this default in at each call
        /// site.
        /// </summary>
        [DispId(1)]
        void SetTargetValue([In()]enRetractableStemState State, [In()]Rendario.XT.Common.gen.enCallType CallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous);
    }

    /// <summary>
    /// Interface IRetractableStemStates
    /// Guid: 567540E2-AF79-49CE-9865-032EAF2A1589
    /// </summary>
    [ComImport()]
    [Guid("567540E2-AF79-49CE-9865-032EAF2A1589")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRetractableStemStates : IEnumerable
    {
        /// <summary>
        /// Method GetEnumerator 
        /// DISPID: -4
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Property Item 
        /// DISPID: 0
        /// </summary>
        [DispId(0)]
        enRetractableStemState this[[In()]int Index]
        {
            // Index is forwarded as given, and foreach uses GetEnumerator at DISPID -4 through the
            // IEnumVARIANT custom marshaler.
            [DispId(0)]
            get;
        }

        /// <summary>
        /// Property Count 
        /// DISPID: 2
        /// </summary>
        [DispId(2)]
        int Count
        {
            // Count is DispId 2 here but 1 in IResolutions, because DispIds are defined per
            // interface.
            [DispId(2)]
            get;
        }

        /// <summary>
        /// Property StateByName 
        /// DISPID: 3
        /// </summary>
        [DispId(3)]
        enRetractableStemState get_StateByName([In()][MarshalAs(UnmanagedType.BStr)]string Name);

        /// <summary>
        /// Property IsStateMember 
        /// DISPID: 4
        /// </summary>
        [DispId(4)]
        bool get_IsStateMember([In()]enRetractableStemState State);

        /// <summary>
        /// Property NameByState 
        /// DISPID: 5
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5)]
        string get_NameByState([In()]enRetractableStemState State);
    }

    /// <summary>
    /// ReloadConfiguration is a parameterless vtable call; because PreserveSig is not set, a
    /// failure HRESULT surfaces as a COMException.
    /// </summary>
    [ComImport()]
    [Guid("1CE043AF-AA00-497B-85BF-F5A104DE5B5F")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRotationDeviationOnTiltAxis
    {
        /// <summary>
        /// Method ReloadConfiguration
        /// </summary>
        void ReloadConfiguration();
    }

    /// <summary>
    /// ISED extends IDetector and adds three members at DispIds 20 to 22.
    /// </summary>
    [ComImport()]
    [Guid("654D631C-60D6-4D3D-94CE-1D661143317E")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface ISED : IDetector
    {
        /// <summary>
        /// The ControlItemFloat control object comes back through an out parameter, not a return
        /// value, so callers write sed.ScintillatorVoltage(out var item).
        /// </summary>
        [DispId(20)]
        void ScintillatorVoltage([MarshalAs(UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Scintillator);

        /// <summary>
        /// Like ScintillatorVoltage, this returns the grid's ControlItemFloat through an out
        /// interface parameter.
        /// </summary>
        [DispId(21)]
        void GridVoltage([MarshalAs(UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Grid);

        /// <summary>
        /// Unlike the two methods above, this yields a plain double rather than a control object.
        /// </summary>
        [DispId(22)]
        void DefaultGridVoltage(out double DefaultGrid);
    }
}
