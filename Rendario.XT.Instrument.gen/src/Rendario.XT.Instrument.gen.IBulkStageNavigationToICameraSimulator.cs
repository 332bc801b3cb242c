  namespace Rendario.XT.Instrument.gen
  {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;

    /// <summary>
    /// Outgoing event interface, dispatched by DispId only. 273 and 274 must match the numbers the
    /// source fires, and reordering members here changes nothing.
    /// </summary>
    [ComImport]
    [Guid("7B832641-C455-4701-8F74-0967AFACC0E3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IBulkStageNavigationEvents
    {

      // LinkingStateChanged
      [DispId(273)]
      void LinkingStateChanged();

      // LinkingAllowed
      [DispId(274)]
      void LinkingAllowed();
    }

    /// <summary>
    /// Handler shape for LinkingAllowed. It is hidden from COM because only the managed event
    /// wiring uses it, and it must stay parameterless like the event method.
    /// </summary>
    [ComVisible(false)]
    public delegate void IBulkStageNavigationEvents_LinkingAllowedEventHandler();

    [ComVisible(false)]
    public delegate void IBulkStageNavigationEvents_LinkingStateChangedEventHandler();

    /// <summary>
    /// IUnknown-only interface, so calls bind by vtable slot in declaration order. Inserting,
    /// removing or reordering methods shifts every later slot and silently calls the wrong native
    /// method.
    /// </summary>
    [ComImport]
    [Guid("C1512FCE-BEE9-4975-B2E0-CC5DF3234D4B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IBulkStageNavigation
    {

      // LinkingZtoWorkingDistanceState GetLinkingState();
      LinkingZtoWorkingDistanceState GetLinkingState();

      // void LinkZToWorkingDistance([in] NavigationViewType forView);
      void LinkZToWorkingDistance([In] NavigationViewType forView);

      // System.Boolean GetLinkingAllowed();
      bool GetLinkingAllowed();

      // Coordinates ConvertPositionToCoordinates([in] ConvertPositionParameters ByRef params, [in] System.String fromSample, [in] System.String ToSample);
      Coordinates ConvertPositionToCoordinates(
        [In] ref ConvertPositionParameters @params, 
        [In, MarshalAs(UnmanagedType.BStr)] string fromSample, 
        [In, MarshalAs(UnmanagedType.BStr)] string ToSample);

      // System.Double GetEucentricDistance([in] Coordinates onPosition, [in] CoordinateSystemType System, [in] NavigationViewType forView);
      double GetEucentricDistance([In] Coordinates onPosition, [In] CoordinateSystemType System, [In] NavigationViewType forView);

      // void GoToCoincidencePoint([in] System.Double currentWD, [in] NavigationViewType forView);
      void GoToCoincidencePoint([In] double currentWD, [In] NavigationViewType forView);

      // void Unlink();
      void Unlink();

      // StageDescriptionType GetStageDetails();
      StageDescriptionType GetStageDetails();

      // void AcknowledgeTouchAlarm();
      void AcknowledgeTouchAlarm();
    }

    /// <summary>
    /// Dual interface, so both the vtable order and the DispIds must match. GetPoint takes a
    /// positional index, while RemovePoint and AddPoint take the caller-chosen point number.
    /// </summary>
    [ComImport]
    [Guid("DDBF0A13-16A9-430D-A9AD-62ED6336E18F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICADPositions
    {

      // void GetPoint([in] System.Int32 index, out System.Int32 pointnumber, out System.Double cadX, out System.Double cadY, out System.Double stageX, out System.Double stageY);
      [DispId(1)]
      void GetPoint([In] int Index, out int pointnumber, out double cadX, out double cadY, out double stageX, out double stageY);

      // void AddPoint([in] System.Int32 pointnumber, [in] System.Double cadX, [in] System.Double cadY, [in] System.Double stageX, [in] System.Double stageY);
      [DispId(3)]
      void AddPoint([In] int pointnumber, [In] double cadX, [In] double cadY, [In] double stageX, [In] double stageY);

      // void RemovePoint([in] System.Int32 pointnumber);
      [DispId(4)]
      void RemovePoint([In] int pointnumber);

      // void Clear();
      [DispId(5)]
      void Clear();
    }

    /// <summary>
    /// Fired when the CAD point collection changes. Count is the collection size after the change.
    /// </summary>
    [ComImport]
    [Guid("4E16B634-DA14-422A-B144-74C5AD09AA98")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ICADPositionsEvents
    {

      // void OnCollectionChanged([in] System.Int32 Count);
      [DispId(1)]
      void OnCollectionChanged([In] int Count);
    }

    /// <summary>
    /// Mirrors OnCollectionChanged's single Count argument for managed subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICADPositionsEvents_OnCollectionChangedEventHandler([In] int Count);

    /// <summary>
    /// A second event shape for the same collection, with an event id and a data value instead of a
    /// count. PreserveSig means no HRESULT-to-exception translation happens here.
    /// </summary>
    [ComImport]
    [Guid("3B1A2844-BD58-47E7-8D77-71A82B4C68D0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ICADPositionsFclEvents
    {

      // void OnCollectionChanged(System.Int32 nEventID, System.Int32 nData);
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(1)]
      void OnCollectionChanged(int nEventID, int nData);
    }

    /// <summary>
    /// Coclass wrapper with no class interface of its own, so callers reach members through the
    /// listed interfaces. The source-interface string is null-separated and ends in a double null
    /// as COM interop requires. DispIds 20, 21 and 24 are the control items and 22, 23 and 25 the
    /// defaults, so the numbers do not follow declaration order and must not be renumbered to match
    /// it.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0762BB1C-0FB4-4453-8C84-672B22DDB101")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IDetectorEvents\0\0")]
    public partial class ICEClass : IICE, ICE, IDetectorEvents_Event, IDetector
    {

      // void GridVoltage([out, MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Grid);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(20)]
      public virtual extern void GridVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Grid);

      // void ConverterVoltage([out, MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Converter);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(21)]
      public virtual extern void ConverterVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Converter);

      // void ScintillatorVoltage([out, MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Scintillator);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(24)]
      public virtual extern void ScintillatorVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Scintillator);

      // void DefaultGridVoltage(out System.Double DefaultGridVoltage);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(22)]
      public virtual extern void DefaultGridVoltage(out double DefaultGridVoltage);

      // void DefaultConverterVoltage(out System.Double DefaultConverterVoltage);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(23)]
      public virtual extern void DefaultConverterVoltage(out double DefaultConverterVoltage);

      // void DefaultScintillatorVoltage(out System.Double DefaultScintillatorVoltage);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(25)]
      public virtual extern void DefaultScintillatorVoltage(out double DefaultScintillatorVoltage);
    }

    /// <summary>
    /// Vtable-bound interface, so the order of Save and RestoreDefaultValues is part of the binary
    /// contract.
    /// </summary>
    [ComImport]
    [Guid("0DD43B22-DEE9-463A-8BF1-C4E8F6978302")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICCDAlignment
    {

      // void Save();
      void Save();

      // void RestoreDefaultValues();
      void RestoreDefaultValues();
    }

    /// <summary>
    /// Vtable-bound, so member order defines slots. The decimal DispIds equal the hex values in the
    /// comments above them.
    /// </summary>
    [ComImport]
    [Guid("15AE4F21-DE7A-4B0C-8D1C-CB517880E81A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICCDResolution
    {

      // ResolutionControllable { [DispId(0x60010000)] get; }
      [DispId(1610678272)]
      bool ResolutionControllable
      {
        // Read-only; there is no setter, so controllability can only be queried.
        get;
      }

      // ResolutionIndex { [DispId(0x60010001)] get; [DispId(0x60010001)] [param: In]  set; }
      [DispId(1610678273)]
      int ResolutionIndex
      {
        // The getter and setter share one DispId and differ only by invoke kind, which is why the
        // next property's id skips a value.
        get;
        // [In] on the setter's implicit value parameter keeps it one-way.
        [param: In]
        set;
      }

      // NumberOfResolutions { [DispId(0x60010003)] get; }
      [DispId(1610678275)]
      int NumberOfResolutions
      {
        // Presumably the upper bound for ResolutionIndex and GetResolutionsDescription's index,
        // though the range is not enforced here.
        get;
      }

      // void GetResolutionsDescription([in] System.Int32 index, out System.Int32 XResolution, out System.Int32 YResolution);
      void GetResolutionsDescription([In] int Index, out int XResolution, out int YResolution);
    }

    /// <summary>
    /// Extends IDetector, so the base interface's members come first in the vtable. These DispIds,
    /// 20 to 25, follow declaration order, unlike the coclass above.
    /// </summary>
    [ComImport]
    [Guid("26BE9AC7-1F26-47C2-A8E5-BF7108CD7F53")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICDEM : IDetector
    {

      // void GridVoltage([out, MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Grid);
      [DispId(20)]
      void GridVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Grid);

      // void BiasVoltage([out, MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Bias);
      [DispId(21)]
      void BiasVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Bias);

      // void ElectronicGain([out, MarshalAs(UnmanagedType.Interface)] out ControlItemFloat ElectronicGain);
      [DispId(22)]
      void ElectronicGain([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat ElectronicGain);

      // void DefaultGridVoltage(out System.Double DefaultGridVoltage);
      [DispId(23)]
      void DefaultGridVoltage(out double DefaultGridVoltage);

      // void DefaultBiasVoltage(out System.Double DefaultBiasVoltage);
      [DispId(24)]
      void DefaultBiasVoltage(out double DefaultBiasVoltage);

      // void DefaultElectronicGain(out System.Double DefaultElectronicGain);
      [DispId(25)]
      void DefaultElectronicGain(out double DefaultElectronicGain);
    }

    /// <summary>
    /// Beam event sink, dispatched by DispId 1 to 3.
    /// </summary>
    [ComImport]
    [Guid("026643E2-8A32-4968-810C-7B47874EA367")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ICPBeamEvents
    {

      // void OnStateChanged([in] enBeamState State);
      [DispId(1)]
      void OnStateChanged([In] enBeamState State);

      // void OnScanPatterningStateChanged([in] enBeamScanPatternState State);
      [DispId(2)]
      void OnScanPatterningStateChanged([In] enBeamScanPatternState State);

      // void OnExpectedBeamCurrentsChanged();
      [DispId(3)]
      void OnExpectedBeamCurrentsChanged();
    }

    /// <summary>
    /// Parameterless to match OnExpectedBeamCurrentsChanged, so subscribers must re-query the
    /// currents themselves.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler();

    /// <summary>
    /// Carries the new scan-pattern state.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICPBeamEvents_OnScanPatterningStateChangedEventHandler([In] enBeamScanPatternState State);

    /// <summary>
    /// Carries the new beam state.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICPBeamEvents_OnStateChangedEventHandler([In] enBeamState State);

    /// <summary>
    /// ExpectedBeamDiameter is a parameterized property. C# cannot declare one, so it is written as
    /// its get_ accessor with SpecialName, taking high voltage, spot and aperture diameter.
    /// </summary>
    [ComImport]
    [Guid("DEF361A3-7E38-4869-8E17-33FE4EC3BD4E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICPBeam
    {

      // ExpectedBeamDiameter { [DispId(24)] [param: In]  get; }
      [SpecialName]
      [DispId(24)]
      double get_ExpectedBeamDiameter([In] double HV, [In] double Spot, [In] double ApertureDiameter);
    }

    /// <summary>
    /// Camera events report the new width and height together, and depth separately.
    /// </summary>
    [ComImport]
    [Guid("0E258CF4-C96A-49AE-98E0-7F54EDF72D16")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ICameraResolutionEvents
    {

      // void OnResolutionChanged([in] System.Int32 Width, [in] System.Int32 Height);
      [DispId(1)]
      void OnResolutionChanged([In] int Width, [In] int Height);

      // void OnDepthChanged([in] System.Int32 Depth);
      [DispId(2)]
      void OnDepthChanged([In] int Depth);
    }

    /// <summary>
    /// Depth alone; resolution changes arrive through the other handler.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICameraResolutionEvents_OnDepthChangedEventHandler([In] int Depth);

    /// <summary>
    /// Width and height arrive in one call, so a handler never sees a half-updated size.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICameraResolutionEvents_OnResolutionChangedEventHandler([In] int Width, [In] int Height);

    /// <summary>
    /// Dual interface, so both the vtable order and the 0x6002xxxx DispIds bind callers. The string
    /// array comes back from a SAFEARRAY of BSTRs under default marshaling, and camera names from
    /// it are what the name-taking methods expect.
    /// </summary>
    [ComImport]
    [Guid("14DDC5C2-8B22-4DD8-96FA-48D8385B4C6D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICameraSimulator
    {

      // [return: MarshalAs(UnmanagedType.Interface)]
      // Rendario.Imaging.gen.IRawImage2 GetCameraImageBuffer([in, MarshalAs(UnmanagedType.BStr)] string CameraName);
      [DispId(0x60020000)]
      [return: MarshalAs(UnmanagedType.Interface)]
      Rendario.Imaging.gen.IRawImage2 GetCameraImageBuffer([In, MarshalAs(UnmanagedType.BStr)] string CameraName);

      // void SetCameraImageBuffer([in, MarshalAs(UnmanagedType.BStr)] string CameraName, [in, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);
      [DispId(0x60020001)]
      void SetCameraImageBuffer([In, MarshalAs(UnmanagedType.BStr)] string CameraName, [In, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);

      // [return: MarshalAs(UnmanagedType.Interface)]
      // Rendario.Imaging.gen.IRawImage2 GetImageDataSourceBuffer([in, MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource);
      [DispId(0x60020002)]
      [return: MarshalAs(UnmanagedType.Interface)]
      Rendario.Imaging.gen.IRawImage2 GetImageDataSourceBuffer([In, MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource);

      // void SetImageDataSourceBuffer([in, MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource, [in, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);
      [DispId(0x60020003)]
      void SetImageDataSourceBuffer([In, MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource, [In, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 ppIImage);

      // System.String[]
      // GetCameraDevicesSafeArray();
      [DispId(0x60020004)]
      string[] GetCameraDevicesSafeArray();

      // [return: MarshalAs(UnmanagedType.BStr)]
      // string QueryCameraNameFromDataSource([in, MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource);
      [DispId(0x60020005)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string QueryCameraNameFromDataSource([In, MarshalAs(UnmanagedType.Interface)] ImageDataSource pImageDataSource);

      // [return: MarshalAs(UnmanagedType.BStr)]
      // string GetCameraHwInfo([in, MarshalAs(UnmanagedType.BStr)] string CameraName);
      [DispId(0x60020006)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string GetCameraHwInfo([In, MarshalAs(UnmanagedType.BStr)] string CameraName);
    }
  }
