// Default interfaces of coclasses that no file declares: the members the coclass holds beyond its other interfaces.
// Their IIDs are not in the files, so they are not ComImport.
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;

    /// <summary>
    /// Marked dual, so once the interface is exposed to COM its members can be reached two ways: by
    /// name or DispId through IDispatch, and by vtable slot. The slot of each method follows
    /// declaration order, so inserting or reordering a member here moves the slot of every member
    /// after it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IColorSemContext
    {
        /// <summary>
        /// The engine name crosses as a BSTR. The result comes back as a bare IUnknown held in
        /// object, so the caller must cast it to the interface it needs. A cast the object does not
        /// support throws InvalidCastException; it does not return null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetEngine([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Returns a plain bool with no MarshalAs. Across a COM interface method that defaults to a
        /// VARIANT_BOOL, where true is -1 and false is 0, not to a one-byte value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsValid();
        /// <summary>
        /// Both arguments are In-only: Path travels as a BSTR and promise as an IUnknown pointer.
        /// Any object can be passed for promise, and nothing the callee writes into either argument
        /// is copied back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToDisk([In] [MarshalAs(UnmanagedType.BStr)] string Path, [In] [MarshalAs(UnmanagedType.IUnknown)] object promise);
        /// <summary>
        /// Path and engineName are both BSTR strings, so passing them in the wrong order still
        /// compiles. Keep Path first, as in SaveToDisk above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEngineToDisk([In] [MarshalAs(UnmanagedType.BStr)] string Path, [In] [MarshalAs(UnmanagedType.BStr)] string engineName);
    }

    /// <summary>
    /// Both members are written as get_ methods, not as a C# property. Callers therefore pass the
    /// holder number in parentheses and read a bool back, for example get_CanHoldWafer(2).
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IHolderConfig
    {
        /// <summary>
        /// The two DispIds are consecutive, 1610743809 here and 1610743810 below. Late-bound
        /// callers find the members by these numbers, so the numbers must stay as they are even if
        /// the methods are renamed or moved.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        bool get_CanFlipSamples([In] int holderId);
        /// <summary>
        /// holderId is an In int passed by value, so the same variable can be reused for both
        /// queries without being changed by either call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        bool get_CanHoldWafer([In] int holderId);
    }

    /// <summary>
    /// Every member hands its result back through an out parameter rather than a return value.
    /// Callers therefore declare a variable first, for example ControlItemFloat grid;
    /// GridVoltage(out grid);. The DispIds do not follow declaration order: the three control items
    /// take 20, 21 and 24 and their defaults take 22, 23 and 25. Vtable position and dispatch
    /// number must be treated separately when editing.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IICE
    {
        /// <summary>
        /// ControlItemFloat is named without qualification. It is found first in this namespace and
        /// otherwise through the imported Rendario.XT.Common.gen, so a type of that name added to
        /// this namespace would silently take its place here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void GridVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Grid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void ConverterVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Converter);
        /// <summary>
        /// Declared third but numbered 24, after DefaultConverterVoltage's 23. Moving the
        /// declaration changes its vtable slot but not how late-bound callers reach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        void ScintillatorVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Scintillator);
        /// <summary>
        /// The out parameter has the same name as the method, which C# allows. The caller receives
        /// a double filled in by the callee; it is paired only by name with the live control item
        /// from GridVoltage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        void DefaultGridVoltage(out double DefaultGridVoltage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void DefaultConverterVoltage(out double DefaultConverterVoltage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        void DefaultScintillatorVoltage(out double DefaultScintillatorVoltage);
    }

    /// <summary>
    /// Its only member, DispId 23, takes no arguments and returns nothing, so the call itself
    /// reports no result. IIRDetectorEvents_Event further on declares events with matching names:
    /// OnBackgroundCorrectionStateChanged and OnBackgroundCorrectionChanged.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IIRCameraDetector
    {
        [DispId(23)]
        void CalculateBackgroundCorrection();
    }

    /// <summary>
    /// Declares no members, so a reference of this type lets a caller invoke nothing until it is
    /// cast to another interface. ILoadlockExchangeDeviceEvents_Event, the events interface with
    /// the matching name, offers a single OnStateChanged C# event.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILoadlockExchangeDevice
    {
    }

    /// <summary>
    /// Empty. Its name-matched events interface, IParameterAreaCalculationEvents_Event, is
    /// subscribed through add_OnValueChanged and remove_OnValueChanged method calls rather than a
    /// C# event.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterAreaCalculation
    {
    }

    /// <summary>
    /// Empty. Its name-matched events interface declares OnValueChanged as a real C# event, so
    /// subscription there uses +=, unlike the method-style one for IParameterCircularScanType
    /// below.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterCircularScanDirection
    {
    }

    /// <summary>
    /// Empty. IParameterCircularScanTypeEvents_Event, its name-matched events interface, uses
    /// explicit add_ and remove_ methods for OnValueChanged.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterCircularScanType
    {
    }

    /// <summary>
    /// Empty. Its name-matched events interface, IParameterDBBeamTypeEvents_Event, is also method
    /// style, with a single OnValueChanged pair.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterDBBeamType
    {
    }

    /// <summary>
    /// Empty, as are the two endpoint interfaces after it. All three name-matched events interfaces
    /// declare OnValueChanged as a C# event, so handlers attach with +=.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterEndpointAlgorithmType
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterEndpointSignalType
    {
    }

    /// <summary>
    /// Empty. Its events interface writes the OnValueChanged delegate with its full namespace; that
    /// names the same type an unqualified name would.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterEndpointType
    {
    }

    /// <summary>
    /// Empty, as are IParameterMillMode and IParameterPolygonScanType below. All three have
    /// method-style events interfaces with one add_OnValueChanged and remove_OnValueChanged pair
    /// each.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterFillStyle
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterMillMode
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterPolygonScanType
    {
    }

    /// <summary>
    /// Empty. Its events interface, IParameterRCSScanMethodEvents_Event, is one of the few that
    /// carry only ComVisible(false) and no ComEventInterface attribute.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterRCSScanMethod
    {
    }

    /// <summary>
    /// Empty, as are the two scan interfaces after it. Their events interfaces all use add_ and
    /// remove_OnValueChanged; the one for the rectangular scan type writes its delegates with the
    /// full namespace.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterRectangularScanDirection
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterRectangularScanType
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterScanDirection
    {
    }

    /// <summary>
    /// Empty. IPatternFactory.CreateCleaningCrossSection returns the PatternCleaningCrossSection
    /// type. The name-matched events interface reports OnError and OnStateChanged through method
    /// pairs whose delegates take an int and an enPatternState.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPatternCleaningCrossSection
    {
    }

    /// <summary>
    /// Fifteen members with DispIds 3 to 11, 16 to 18, 20, 23 and 24; the numbers 12 to 15, 19, 21
    /// and 22 are not used here. Four commands have an Is* query returning bool: Start, Reset,
    /// Pause and Resume. ProceedWithNextPattern is paired with IsProceedableWithNextPattern. A
    /// caller can therefore ask before issuing a command. The attributes are spelled with full
    /// namespaces, which changes nothing about their effect.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPatternEngine
    {
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Start();
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Pause();
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Resume();
        /// <summary>
        /// The queries 7 to 10 come in the order Startable, Pausable, Resumable, Resetable, while
        /// the commands 3 to 6 run Start, Reset, Pause, Resume. Pair them by name, not by a fixed
        /// offset: Reset is 4 but IsResetable is 10.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsStartable();
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsPausable();
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsResumable();
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsResetable();
        /// <summary>
        /// Returns the active pattern as an int, the same type that OnActivePatternChanged delivers
        /// and that StartOnePass takes as PatternID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ActivePattern();
        /// <summary>
        /// Moving to the next line is DispId 16 and moving to the previous line is 20, so the two
        /// are not neighbours in dispatch order. IPatternEngineEvents_Event reports forced moves in
        /// either direction as separate events.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CleaningCrossSectionMoveToNextLine();
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProceedWithNextPattern();
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsProceedableWithNextPattern();
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CleaningCrossSectionMoveToPreviousLine();
        /// <summary>
        /// Takes one In int, PatternID, and returns nothing. Whether the pass can start is not part
        /// of this signature; IsStartable is the only query the interface offers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartOnePass([System.Runtime.InteropServices.In()] int PatternID);
        /// <summary>
        /// The int argument is named IsStartable, the same as the bool query at DispId 7, but it is
        /// a separate int passed In. The name says nothing about which values are accepted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SyncBeamTravel([System.Runtime.InteropServices.In()] int IsStartable);
    }

    /// <summary>
    /// Repeats all fifteen IPatternEngine members with identical DispIds and adds SetDataSources
    /// (25) and GetDataSources (26). It does not derive from IPatternEngine, so C# treats the two
    /// as unrelated types: a reference of one cannot be used as the other without a cast. A change
    /// to a shared member has to be made in both declarations.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPatternEngine2
    {
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Start();
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Pause();
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Resume();
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsStartable();
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsPausable();
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsResumable();
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsResetable();
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ActivePattern();
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CleaningCrossSectionMoveToNextLine();
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProceedWithNextPattern();
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsProceedableWithNextPattern();
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CleaningCrossSectionMoveToPreviousLine();
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartOnePass([System.Runtime.InteropServices.In()] int PatternID);
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SyncBeamTravel([System.Runtime.InteropServices.In()] int IsStartable);
        /// <summary>
        /// Two In interface pointers of the same type, electron source first and ion source second.
        /// Swapping them still compiles, so the order must be kept by hand.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDataSources([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Interface)] ImageDataSource ElectronDataSource, [System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Interface)] ImageDataSource IonDataSource);
        /// <summary>
        /// The mirror of SetDataSources. Both sources come back through out parameters in the same
        /// electron-then-ion order, so the caller needs two variables of type ImageDataSource.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDataSources([MarshalAs(UnmanagedType.Interface)] out ImageDataSource ElectronDataSource, [MarshalAs(UnmanagedType.Interface)] out ImageDataSource IonDataSource);
    }

    /// <summary>
    /// Only an enumerator. DispId -4 is the identifier COM reserves for a collection's new-enum
    /// member, and the custom marshaler wraps the returned IEnumVARIANT as a .NET IEnumerator. C#
    /// foreach works on a reference of this type because the interface exposes GetEnumerator; each
    /// element arrives as object and must be cast.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPatternEngines
    {
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Ten parameterless Create methods with DispIds 1 to 10, each returning a different pattern
    /// type marshalled as an interface pointer. From CreatePolyLine on, the return attribute is
    /// written before DispId; attribute order within a declaration has no effect.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPatternFactory
    {
        /// <summary>
        /// None of the Create methods takes arguments, so no geometry or setting is passed at
        /// creation. The returned object is the caller's only handle to the new pattern.
        /// </summary>
        [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)]
        PatternRectangle CreateRectangle();
        [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)]
        PatternCleaningCrossSection CreateCleaningCrossSection();
        [DispId(3)] [return: MarshalAs(UnmanagedType.Interface)]
        PatternRegularCrossSection CreateRegularCrossSection();
        [DispId(4)] [return: MarshalAs(UnmanagedType.Interface)]
        PatternBitmap CreateBitmap();
        [DispId(5)] [return: MarshalAs(UnmanagedType.Interface)]
        PatternLine CreateLine();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(6)]
        PatternPolyLine CreatePolyLine();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(7)]
        PatternCircle CreateCircle();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(8)]
        PatternGroup CreateGroup();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(9)]
        PatternStreamFile CreateStreamFile();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(10)]
        PatternPolygon CreatePolygon();
    }

    /// <summary>
    /// Enumerable in the same way as IPatternEngines (DispId -4). It adds Add at 0x102 (258),
    /// Remove at 0x103 (259) and Ungroup at 260: a mix of hex and decimal spellings that forms one
    /// consecutive run of numbers.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPatternGroup
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [DispId(-4)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// The argument is statically typed IPatternShape and passed In as an interface pointer. A
        /// factory result whose type is not already an IPatternShape must be cast before it can be
        /// added.
        /// </summary>
        [DispId(0x102)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] IPatternShape pShape);
        /// <summary>
        /// Removal is by int, not by shape. The caller needs that number rather than the reference
        /// it passed to Add.
        /// </summary>
        [DispId(0x103)]
        void Remove([In] int Item);
        /// <summary>
        /// Takes and returns nothing; its DispId 260 follows directly on Remove's 259.
        /// </summary>
        [DispId(260)]
        void Ungroup();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPatternLine
    {
    }

    /// <summary>
    /// Has the same enumerator, Add and Remove shape as IPatternGroup, but Add and Remove use
    /// DispIds 2 and 3 and there is no Ungroup. Its events interface reports OnPatternAdded and
    /// OnPatternRemoved through method pairs.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPatternList
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [DispId(-4)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Here MarshalAs is written before In, the reverse of IPatternGroup.Add; the meaning is
        /// the same.
        /// </summary>
        [DispId(2)]
        void Add([MarshalAs(UnmanagedType.Interface), In] IPatternShape pShape);
        [DispId(3)]
        void Remove([In] int Item);
    }

    /// <summary>
    /// Every attribute in this interface is written with global:: qualification. Those attributes
    /// stay bound to the framework types even if a namespace or type named System is declared
    /// nearer in scope.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRendarioObjectmodelObject
    {
        /// <summary>
        /// The object name goes in as a BSTR and the result comes back as a bare IUnknown held in
        /// object. The caller casts it to what it needs, and an unsupported cast throws
        /// InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetObject([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName);
        /// <summary>
        /// Like GetObject, but with the ID of the interface wanted. riid is passed by reference, as
        /// a pointer to the GUID, and In stops the marshaler from copying it back. The caller still
        /// needs a variable, for example Guid iid = typeof(X).GUID; GetObjectQI(name, ref iid);.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetObjectQI([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName, [global::System.Runtime.InteropServices.InAttribute()] ref System.Guid riid);
        /// <summary>
        /// Returns the RendarioCollection type from Rendario.XT.Common.gen as an interface pointer.
        /// Like the other get_ members it is a method, so callers write get_Objects().
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        Rendario.XT.Common.gen.RendarioCollection get_Objects();
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_Name();
        /// <summary>
        /// Returns a System.Guid by value with no MarshalAs, unlike the string getters around it,
        /// which all specify BStr.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        System.Guid get_InterfaceUUID();
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_InterfaceName();
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_Description();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISTEM3
    {
    }
}
