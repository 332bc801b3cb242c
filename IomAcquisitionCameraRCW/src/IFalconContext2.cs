namespace IomAcquisitionCameraRCW
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Rendario.Imaging.gen.Pipeline;
  using Rendario.Common.gen;
  using IomAcquisitionCoreRCW;

  /// <summary>
  /// >>> CoClass-based / Abstract <<<
  ///
  /// The IFalconContext interface defines the configurable properties of the Falcon acquisition context
  /// (or scenario).
  /// This context is used on the Falcon and Falcon-EC cameras; there is a separate interface for preview
  /// parameters in the case of the Falcon-EC.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("5CE16536-FFC4-47AA-A428-F4C0D21A4378")]
  [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
  public interface IFalconContext2 : ICameraContext2
  {
    /// <summary>
    /// The Detector associated with this camera context.
    /// </summary>
    [DispId(0x60010000)]
    Detector2 Detector
    {
      // Same DispId as in IFalconContext, but this interface derives from ICameraContext2 and has
      // its own GUID, so the two are not interchangeable.
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// The pipeline source where the pipeline built with this camera context starts from.
    /// </summary>
    [DispId(0x60010001)]
    IPipelineSource Output
    {
      // Returned by reference as an interface pointer.
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// The acquisition mode this context is using.
    /// </summary>
    [DispId(0x60020000)]
    [ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
    CameraAcquisitionMode AcquisitionMode
    {
      // Enum marshalled by value under the type library alias.
      [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // The [In]-only setter sends the value to the object and never reads it back.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
      set;
    }

    /// <summary>
    /// The readout area the image has been acquired with
    /// </summary>
    [DispId(0x60020002)]
    RectangleInt ReadoutArea
    {
      // Returned as an interface; the rectangle is not copied into managed memory.
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // The object passed in is referenced, not copied, by the COM side.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// The pixel binning is configured to use with this context.
    /// </summary>
    [DispId(0x60020004)]
    Size2DInt PixelBinning
    {
      // Binning factors arrive wrapped in a Size2DInt interface.
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // The setter takes an interface pointer; the caller and the context share the same object.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// The exposure settings this context is using.
    /// </summary>
    [DispId(0x60020006)]
    ICameraExposureTypeSettings ExposureSettings
    {
      // The exposure settings are passed by interface reference.
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // Input-only interface parameter.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// Specifies how to correct the image.
    /// </summary>
    [DispId(0x60020008)]
    [ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
    CameraCorrectionMode CorrectionMode
    {
      // Enum value marshalled directly.
      [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // Input-only enum parameter with the type library alias.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
      set;
    }

    /// <summary>
    /// Allows applying device-specific restrictions on context properties.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Revise();

    /// <summary>
    /// Return the saturation point of the texture sampler used
    /// internally to process data for this context's format.
    ///
    /// Returns:
    ///   the 16-bit saturation point of the texture sampler
    /// If the function succeeds, the return value is the 16-bit saturation point
    /// If the function fails, the return value is 0
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetSaturationPoint();

    /// <summary>
    /// Get exposure time range based on model and current acquisition mode.
    ///
    /// Returns:
    ///     A RangeFloat object.
    /// </summary>
    /// <seealso cref="T:Rendario.Common.gen.RangeFloat"></seealso>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    RangeFloat GetSupportedExposureTimeRange();

    /// <summary>
    /// Returns the exact copy of the context object, and an independent one.
    /// Thread-safe for concurrent usage.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ICameraContext2 Clone();

    /// <summary>
    /// The fractionation settings this context is using.
    /// </summary>
    [DispId(0x6002000E)]
    IFractionationType Fractionation
    {
      // This interface uses DispId 0x6002000E, which differs from IFalconContext; the dispatch IDs
      // do not line up across the two versions.
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // Set as an interface pointer that the context keeps referencing.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// On the falcon4: Return whether the context is configured to use electron counting.
    ///
    /// Returns:
    ///   Returns true if the context is configured for counting
    /// </summary>
    [DispId(0x60020010)]
    bool ElectronCounting
    {
      // A COM boolean marshalled to a managed bool.
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // Input-only value; the meaning of this flag is stated for the falcon4.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }

    /// <summary>
    /// Returns an int and has no DispId; it sits between ElectronCounting and GetNumberOfFrames in
    /// the vtable.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetFractionIncrementSize();

    /// <summary>
    /// Return the number of frames the context is configured for.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetNumberOfFrames();
  }
}
