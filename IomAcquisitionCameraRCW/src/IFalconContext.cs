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
  [Guid("6BAE0D8C-0E64-4ADF-BEE7-8C35C19BE700")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
  public interface IFalconContext : ICameraContext
  {
    /// <summary>
    /// The Detector associated with this camera context.
    /// </summary>
    [DispId(0x60010000)]
    Detector2 Detector
    {
      // The getter hands back a COM interface pointer, not a copy; the runtime wraps it in a
      // runtime callable wrapper.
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
      // Returned as an interface pointer; a pipeline built from this context starts at this
      // source.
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
      // Marshalled as the plain enum value; the alias only records the type library name.
      [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // Setter is declared [In] only, so the value goes one way to the COM object and nothing is
      // written back.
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
      // The rectangle comes back as a COM interface, so changes made to it may reach the context's
      // state rather than a copy.
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // Takes an interface, not a struct; Revise() is the member meant to apply device-specific
      // restrictions to values like this.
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
      // Binning is a Size2DInt interface holding two integer factors, one per axis.
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // Passed in as an interface pointer, so the object set here is shared with the caller.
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
      // The exposure type settings object is returned by reference as a COM interface.
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // Set as an interface; GetSupportedExposureTimeRange gives the exposure time range for the
      // model and current acquisition mode.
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
      // Marshalled as an enum value, aliased to the type library name.
      [return: ComAliasName("IomAcquisitionCameraRCW.CameraCorrectionMode")]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // Input-only enum parameter.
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
    /// Returns the exact copy of the context object, and an independent one.
    /// Thread-safe for concurrent usage.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ICameraContext Clone();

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
    /// The fractionation settings this context is using.
    /// </summary>
    [DispId(0x60030000)]
    IFractionationType Fractionation
    {
      // Fractionation here uses DispId 0x60030000, which differs from IFalconContext2; the two
      // interfaces do not share this dispatch ID.
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // Set as an interface pointer; GetNumberOfFrames reports the frame count the context is
      // configured for.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// Return the number of frames the context is configured for.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetNumberOfFrames();
  }
}
