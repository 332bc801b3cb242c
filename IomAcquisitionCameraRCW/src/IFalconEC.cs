namespace IomAcquisitionCameraRCW
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Rendario.Imaging.gen.Pipeline;
  using Rendario.Common.gen;
  using IomAcquisitionCoreRCW;
  using IomAcquisitionScanRCW;

  /// <summary>
  /// >>> CoClass-based / Abstract <<<
  ///
  /// The IFalcon interface defines the properties for detector of type "Falcon".
  /// This includes the Falcon, Falcon-EC or other.
  /// </summary>
  [ComImport]
  [Guid("987042D3-B3B4-441F-90B3-879F0D9E7DB7")]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IFalconEC : IFalcon
  {
    /// <summary>
    /// Members of a ComImport interface bind by vtable position, so the order of these declarations
    /// must match the COM interface exactly.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool IsRetractable();

    /// <summary>
    /// The enum alias names IomAcquisitionCoreLib, while the enum comes from the imported
    /// IomAcquisitionCoreRCW namespace.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
    DetectorInsertionState GetInsertionState();

    /// <summary>
    /// Insert is paired with BeginInsert and WaitForInsert; the Begin and Wait forms split the same
    /// move into start and completion.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Insert();

    /// <summary>
    /// Starts an insertion; WaitForInsert is paired with it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void BeginInsert();

    /// <summary>
    /// Pairs with BeginInsert.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForInsert();

    /// <summary>
    /// Retract is paired with BeginRetract and WaitForRetract in the same way as insertion.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Retract();

    /// <summary>
    /// Starts a retraction; WaitForRetract is paired with it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void BeginRetract();

    /// <summary>
    /// Pairs with BeginRetract.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForRetract();

    /// <summary>
    /// Declared separately from the insert and retract waits.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForSettling();

    /// <summary>
    /// Return whether the FALCON camera is ready and available for data acquisition.
    ///
    /// Returns:
    ///     False if the device is currently in use by application other than the calling
    /// application, or there's an error when trying to obtaining the access. o/w It's
    /// True.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool IsAvailable();

    /// <summary>
    /// Check if the falcon is enabled. Falcon should have already been inserted before calling this method.
    /// </summary>
    /// <returns>
    ///   <c>true</c> if the falcon is enabled; o/w, <c>false</c>.
    /// </returns>
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool IsEnabled();

    /// <summary>
    /// IsEnabled expects the camera to be inserted already.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Enable();

    /// <summary>
    /// Counterpart of Enable.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Disable();

    /// <summary>
    /// Returns a new exposure settings object as a COM interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ICameraExposureSettings CreateExposureSettings();

    /// <summary>
    /// The shutter is an enum, marshalled by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
    CameraShutter GetShutter();

    /// <summary>
    /// Input-only enum parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetShutter([In] [ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);

    /// <summary>
    /// Returns the CameraTask type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    CameraTask CreateTask();

    /// <summary>
    /// Returns the generic ICameraContext, while CreateFalconContext and CreateFalconECContext
    /// return more specific contexts.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ICameraContext CreateContext();

    /// <summary>
    /// Create a context suitable for Falcon cameras.
    /// </summary>
    /// <returns>A <see cref="T:IomAcquisitionCameraRCW.IFalconContext" /> suitable for Falcon type cameras.</returns>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFalconContext CreateFalconContext();

    /// <summary>
    /// Create a preview context suitable for Falcon cameras.
    /// </summary>
    /// <returns>A <see cref="T:IomAcquisitionCameraRCW.IFalconPreviewContext" /> suitable for Falcon type cameras.</returns>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFalconPreviewContext CreateFalconPreviewContext();

    /// <summary>
    /// Returns a combined acquisition and preview task.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    CameraAcquisitionAndPreviewTask CreateAcquisitionAndPreviewTask();

    /// <summary>
    /// Create a context suitable for Falcon-EC cameras.
    /// </summary>
    /// <returns>A <see cref="T:IomAcquisitionCameraRCW.IFalconECContext" /> suitable for Falcon-EC type
    /// cameras.
    /// </returns>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFalconECContext CreateFalconECContext();
  
        int MaximumNumberOfFractions { get; }
    }
}
