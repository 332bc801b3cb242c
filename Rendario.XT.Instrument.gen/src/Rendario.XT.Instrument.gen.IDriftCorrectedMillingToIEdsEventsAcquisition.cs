/*
 * Declares managed bindings for COM interfaces of an instrument: a drift-corrected milling job,
 * drift-correction parameters, name and state lookups for three mode enums, a charge neutralizer
 * with its event interface and handler delegates, two detector interfaces, and an acquisition
 * callback set. Every member is an InternalCall stub, so the runtime forwards each call to the
 * underlying COM object and nothing here holds state. For the IUnknown-based and dual interfaces,
 * members are bound to vtable slots by declaration order, so inserting, removing or reordering
 * members shifts every later call onto the wrong native method. The dispatch-only event interface
 * is matched by DispId instead.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.Imaging.gen;
    using Rendario.XT.Common.gen;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IUnknown-only interface, so the DispId attributes on its members do not route calls; slot
    /// position does. Each read-write property takes two adjacent slots, get first and then set.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("165EF39F-DC34-4660-ACE7-EE79E3005B73")]
    public interface IDriftCorrectedMilling
    {
        /// <summary>
        /// The four Position values are set one at a time, and nothing on this side checks that
        /// left is below right or top below bottom.
        /// </summary>
        [DispId(0x60010000)]
        double PositionLeft { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60010002)]
        double PositionRight { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60010004)]
        double PositionTop { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60010006)]
        double PositionBottom { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60010008)]
        double MillTime { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6001000a)]
        bool Synchronous { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start([In] int View);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();
        /// <summary>
        /// WaitForRescan returns only the image, with the interface pointer marshaled as an object
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        IRawImage2 WaitForRescan();
        /// <summary>
        /// ApplyShift and ApplyShiftWithoutPatterning take the same two offsets. No range checks
        /// are made on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ApplyShift([In] double offsetX, [In] double offsetY);

        /// <summary>
        /// Read-only, so only a getter slot exists here, unlike the read-write properties above.
        /// </summary>
        [DispId(0x60010010)]
        bool EndOfPattern { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// These are declared as methods rather than properties. Like the other DispId-less
        /// methods, they are bound by their position in the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetCalculatedMillTime();
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetCalculatedRescanTime();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ApplyShiftWithoutPatterning([In] double offsetX, [In] double offsetY);
        /// <summary>
        /// If the native call returns a failure HRESULT, the runtime throws a COMException. The out
        /// values are then never assigned, so callers should read them only after a normal return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForRescan2([MarshalAs(UnmanagedType.Interface)] out IRawImage2 Image, out int repeatCycle, out int subpatternIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNextRescanPosition(out int repeatCount, out int subpatternIndex);
    }

    /// <summary>
    /// These properties are read-only, so TimeOffset, XParams and YParams can only be changed
    /// together through SetXYParams, which takes the same three values in that order.
    /// </summary>
    [ComImport, Guid("FFF25DBA-98E0-467E-BF2C-FB9EA1886B09"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDriftCorrectionParameters2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetXYParams([In] double TimeOffset, [In] DriftCorrectionParametersSingleAxis ValueX, [In] DriftCorrectionParametersSingleAxis valueY);

        /// <summary>
        /// The getters start at DispId 0x60010001, while SetXYParams carries none. Calls still go
        /// through the vtable because the interface is IUnknown-based.
        /// </summary>
        [DispId(0x60010001)]
        double TimeOffset { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60010002)]
        DriftCorrectionParametersSingleAxis XParams { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60010003)]
        DriftCorrectionParametersSingleAxis YParams { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// A dual interface, since no InterfaceType is given and the runtime default applies, exposing
    /// enDynamicContrastMode values as an enumerable collection. IEBeamModes and IELensModes repeat
    /// the same six-member shape and DispIds for their own enums.
    /// </summary>
    [ComImport, Guid("4F8B20CC-09E6-4A0F-86BD-6AD1C1A409AA"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDynamicContrastModes : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum member. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach works, and the new keyword hides
        /// IEnumerable.GetEnumerator so this slot is the one called.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes the indexer the default member for late-bound callers. Whether Index is
        /// zero- or one-based is decided by the COM object.
        /// </summary>
        [DispId(0x00000000)]
        enDynamicContrastMode this[[In] int Index] { [DispId(0x00000000), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The literal 0x000000002 has an extra leading zero but equals 2, the same value given on
        /// the getter.
        /// </summary>
        [DispId(0x000000002)]
        int Count { [DispId(0x00000002), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// C# cannot declare named properties with parameters, so these appear as SpecialName
        /// methods with get_ names. StateByName maps a BSTR name to a mode, NameByState does the
        /// reverse, and IsStateMember tests membership. What an unknown name produces is up to the
        /// COM object.
        /// </summary>
        [DispId(0x00000003), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        enDynamicContrastMode get_StateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(0x00000004), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        bool get_IsStateMember([In] enDynamicContrastMode State);
        [DispId(0x00000005), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enDynamicContrastMode State);
    }

    /// <summary>
    /// All four commands take no arguments and return nothing. The paired events interface carries
    /// a separate allowed-changed notification for each command, plus state changes for the needle
    /// and the valve.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("8BB9C94A-276E-48B5-B41C-129BBCF5DFA7")]
    public interface IEBeamChargeNeutralizer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertNeedle();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RetractNeedle();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OpenValve();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseValve();
    }

    /// <summary>
    /// Dispatch-only, so calls arrive by DispId 1 to 6. Those numbers, not declaration order,
    /// identify each event and must match what the source sends.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("C8B07E3D-341F-4670-9B1B-101F0B57A153")]
    public interface IEBeamChargeNeutralizerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnNeedleStateChanged([In] OnOffSwitchState State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnValveStateChanged([In] OnOffSwitchState State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnInsertNeedleAllowedChanged([In] bool InsertAllowed);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void OnRetractNeedleAllowedChanged([In] bool RetractAllowed);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void OnOpenValveAllowedChanged([In] bool openAllowed);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void OnCloseValveAllowedChanged([In] bool closeAllowed);
    }

    /// <summary>
    /// There is one delegate per event method, each with an identical parameter list so a handler
    /// can be attached per event. ComVisible(false) keeps the delegates out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void IEBeamChargeNeutralizerEvents_OnCloseValveAllowedChangedEventHandler([In] bool closeAllowed);

    [ComVisible(false)]
    public delegate void IEBeamChargeNeutralizerEvents_OnInsertNeedleAllowedChangedEventHandler([In] bool InsertAllowed);

    [ComVisible(false)]
    public delegate void IEBeamChargeNeutralizerEvents_OnNeedleStateChangedEventHandler([In] OnOffSwitchState State);

    [ComVisible(false)]
    public delegate void IEBeamChargeNeutralizerEvents_OnOpenValveAllowedChangedEventHandler([In] bool openAllowed);

    [ComVisible(false)]
    public delegate void IEBeamChargeNeutralizerEvents_OnRetractNeedleAllowedChangedEventHandler([In] bool RetractAllowed);

    [ComVisible(false)]
    public delegate void IEBeamChargeNeutralizerEvents_OnValveStateChangedEventHandler([In] OnOffSwitchState State);

    /// <summary>
    /// Same layout and DispIds as IDynamicContrastModes, for enEBeamMode. The attribute order
    /// inside the brackets differs but has no effect.
    /// </summary>
    [ComImport, Guid("4B340051-9B1B-4899-96B5-6CAAAA8B7A90"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IEBeamModes : IEnumerable
    {
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(0x00000000)]
        enEBeamMode this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x00000000)] get; }

        [DispId(0x000000002)]
        int Count { [DispId(0x00000002), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [SpecialName, DispId(0x00000003), MethodImpl(MethodImplOptions.InternalCall)]
        enEBeamMode get_StateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x00000004), SpecialName]
        bool get_IsStateMember([In] enEBeamMode State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x00000005), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enEBeamMode State);
    }

    /// <summary>
    /// Same six-member collection shape again, for enELensMode, with GetEnumerator at DispId -4 and
    /// the indexer at DispId 0.
    /// </summary>
    [ComImport, Guid("123A9FC2-5B4D-43C6-972F-8DB107E23BF0"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IELensModes : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();

        [DispId(0x00000000)]
        enELensMode this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x00000000)] get; }

        [DispId(0x00000002)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x00000002)] get; }

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x00000003)]
        enELensMode get_StateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x00000004), SpecialName]
        bool get_IsStateMember([In] enELensMode State);
        [return: MarshalAs(UnmanagedType.BStr)] [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x00000005)]
        string get_NameByState([In] enELensMode State);
    }

    /// <summary>
    /// Derives from IDetector and adds two members at DispIds 20 and 21. Each hands back a
    /// ControlItemFloat through an out parameter rather than a return value.
    /// </summary>
    [ComImport, Guid("ED8D04F2-493D-482E-AFB8-1B211F857EB1"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IESEM : IDetector
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void EnhancedContrastVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat EnhancedContrast);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        void ModeVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Mode);
    }

    /// <summary>
    /// Uses the same DispIds 20 and 21 as IESEM. Each interface has its own DispId space, so the
    /// numbers do not clash.
    /// </summary>
    [ComImport, Guid("1E9BF165-953E-4EEF-A88A-C0412BC9141D"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IETD : IDetector
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void ScintillatorVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Scintillator);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        void GridVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Grid);
    }

    /// <summary>
    /// IUnknown-based callback set in which all three methods return void. If a managed class
    /// implements it, an exception it throws reaches the native caller as a failure HRESULT rather
    /// than propagating.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("00270FF8-031F-4CAC-8676-AD9D587F08DF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEdsEventsAcquisition
    {
        /// <summary>
        /// sampleStart is a 64-bit position and sampleCount a 32-bit count. The signature does not
        /// tie dataArray's length to sampleCount, and endOfRecording arrives in the same call as
        /// the data rather than as a separate notification.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDataChanged(long sampleStart, int sampleCount, bool endOfRecording, uint[] dataArray);
        /// <summary>
        /// OnScanStarted and OnScanStopped carry no arguments, so any scan details must come from
        /// elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnScanStarted();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnScanStopped();
    }
}
