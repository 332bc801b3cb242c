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
  [Guid("0DD3AA32-D669-47BB-9125-A56CBD06FC29")]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IFalconEC2 : IFalcon2
  {
    /// <summary>
    /// Vtable order must match the COM interface; IFalconEC2 adds
    /// CreateScanSynchronizedCameraContext after CreateContext, so its slots differ from IFalconEC.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool IsRetractable();

    /// <summary>
    /// The enum alias names IomAcquisitionCoreLib.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
    DetectorInsertionState GetInsertionState();

    /// <summary>
    /// Insert is paired with BeginInsert and WaitForInsert.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Insert();

    /// <summary>
    /// Starts an insertion.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void BeginInsert();

    /// <summary>
    /// Pairs with BeginInsert.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForInsert();

    /// <summary>
    /// Retract is paired with BeginRetract and WaitForRetract.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Retract();

    /// <summary>
    /// Starts a retraction.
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
    /// Returns a new exposure settings object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ICameraExposureSettings CreateExposureSettings();

    /// <summary>
    /// Enum returned by value.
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
    /// Returns ICameraTask2, where IFalconEC returns CameraTask.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ICameraTask2 CreateTask();

    /// <summary>
    /// Returns ICameraContext2, where IFalconEC returns ICameraContext.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ICameraContext2 CreateContext();

    /// <summary>
    /// Present only in this interface, so it shifts the vtable slots of every member below it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();

    /// <summary>
    /// Create a context suitable for Falcon cameras.
    /// </summary>
    /// <returns>A <see cref="T:IomAcquisitionCameraRCW.IFalconContext2" /> suitable for Falcon type cameras.</returns>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IFalconContext2 CreateFalconContext();

    /// <summary>
    /// Create a preview context suitable for Falcon cameras.
    /// </summary>
    /// <returns>A <see cref="T:IomAcquisitionCameraRCW.IFalconPreviewContext2" /> suitable for Falcon type cameras.</returns>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IFalconPreviewContext2 CreateFalconPreviewContext();

    /// <summary>
    /// Returns the version 2 acquisition and preview task interface.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ICameraAcquisitionAndPreviewTask2 CreateAcquisitionAndPreviewTask();

    /// <summary>
    /// Create a context suitable for Falcon-EC cameras.
    /// </summary>
    /// <returns>A <see cref="T:IomAcquisitionCameraRCW.IFalconECContext2" /> suitable for Falcon-EC type
    /// cameras.
    /// </returns>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IFalconECContext2 CreateFalconECContext();
  }
}
