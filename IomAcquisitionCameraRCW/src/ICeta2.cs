/*
 * Extends the detector interface with descriptive properties: name, type identifier, pixel size,
 * location, maximum readout area, correction modes, pre-exposure timing ranges, shutters, binning
 * and skipping values, dose limits and temperature control. It also adds factories for recording
 * tasks, recording contexts, combined exposure-and-frame-time settings and view settings. Every
 * member is reached by vtable slot, so the sequence of declarations, including the redeclared
 * inherited ones, must match the native layout. Object-valued results arrive as wrapped interface
 * pointers, and enum lists arrive as SAFEARRAYs.
 */
using Rendario.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IomAcquisitionCameraRCW
{
	/// <summary>
	/// Name and Type are declared before any other member, so they take the first slots. Their
	/// DispIds matter only for IDispatch name lookup, not for these vtable calls.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	[Guid("E4C51D03-9F4E-4F39-B3D7-2BCF2868A306")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICeta2 : ICeta
	{
		[DispId(1610678272)]
		string Name
		{
			// The native BSTR is converted to a managed string on each read.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610678273)]
		new Guid Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The detector calls are repeated here, after Name and Type, so that this interface's
		/// slots follow that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new bool IsRetractable();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
		new IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void Insert();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void BeginInsert();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void WaitForInsert();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void Retract();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void BeginRetract();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void WaitForRetract();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void WaitForSettling();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new bool IsAvailable();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new bool IsEnabled();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void Enable();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void Disable();

		/// <summary>
		/// The pixel size comes back as an interface on a two-dimensional float size rather than as
		/// a struct, so each read returns a COM object reference.
		/// </summary>
		[DispId(1610743808)]
		Size2DFloat PixelSize
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610743809)]
		[ComAliasName("IomAcquisitionCameraRCW.enCameraLocation")]
		enCameraLocation Location
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: ComAliasName("IomAcquisitionCameraRCW.enCameraLocation")]
			get;
		}

		/// <summary>
		/// PositionFactor is redeclared with new because a property of this name also exists on a
		/// base interface. This declaration fixes its slot at this point.
		/// </summary>
		[DispId(1610743810)]
		new double PositionFactor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743811)]
		RectangleInt MaximumReadOutArea
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This arrives as a SAFEARRAY of 32-bit integers, which the marshaller turns into an array
		/// of CameraCorrectionMode values.
		/// </summary>
		[DispId(1610743812)]
		CameraCorrectionMode[] SupportedCorrectionModes
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]
			get;
		}

		/// <summary>
		/// The minimum and maximum pre-exposure times are returned as an interface on a float
		/// range.
		/// </summary>
		[DispId(1610743813)]
		RangeFloat SupportedPreExposureTimeRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610743814)]
		RangeFloat SupportedPreExposurePauseTimeRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This uses the same SAFEARRAY of VT_I4 marshalling as SupportedCorrectionModes. Its
		/// element type is the CameraShutter used by GetShutter and SetShutter.
		/// </summary>
		[DispId(1610743815)]
		CameraShutter[] AvailableShutters
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]
			get;
		}

		[DispId(1610743816)]
		new ISize2DIntCollection SupportedPixelBinningValues
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610743817)]
		new bool SupportsPreExposure
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743818)]
		bool SupportsSingleImageAcquisition
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743819)]
		new bool SupportsContinuousImageAcquisition
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743820)]
		bool SupportsCustomReadoutArea
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// CreateExposureSettings sits between the capability properties and IsDoseSensitive. Its
		/// position in that sequence, not its name, decides which native function runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new ICameraExposureSettings CreateExposureSettings();

		[DispId(1610743822)]
		bool IsDoseSensitive
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// This is a plain double read from the native object. No range or unit is enforced on the
		/// managed side.
		/// </summary>
		[DispId(1610743823)]
		double MaxAllowedDose
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// This returns the CameraTemperatureControl type, marshalled as an interface pointer.
		/// </summary>
		[DispId(1610743824)]
		new CameraTemperatureControl TemperatureControl
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
		new CameraShutter GetShutter();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void SetShutter([In][ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new CameraTask CreateTask();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new ICameraContext CreateContext();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new ICetaContext CreateCetaContext();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new ICameraFrameTimeSettings CreateFrameTimeSettings();

		/// <summary>
		/// This is the range of allowed combined sub-frame counts, returned as an interface on an
		/// integer range.
		/// </summary>
		[DispId(1610809346)]
		RangeInt SupportedNumberOfCombinedSubFramesRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The collection is returned as an interface, like SupportedPixelBinningValues.
		/// </summary>
		[DispId(1610809347)]
		ISize2DIntCollection SupportedPixelSkippingValues
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This takes an existing CameraTask as an input interface pointer. Under COM rules the
		/// caller keeps ownership of its reference to that task, and the returned recording task is
		/// a separate wrapped object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CameraRecordingTask CreateCameraRecordingTask([In][MarshalAs(UnmanagedType.Interface)] CameraTask pICameraTask);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICameraRecordingContext CreateRecordingContext();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICameraExposureAndFrameTimeSettings CreateExposureAndFrameTimeSettings();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICetaViewSettings CreateViewSettings();

		/// <summary>
		/// This returns a plain 32-bit count for the given context. PreserveSig is not set, so a
		/// failing HRESULT surfaces as a COMException instead of a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetAvailableRecordingLength([In][MarshalAs(UnmanagedType.Interface)] ICeta2Context pIAcquisitionContext);
	}
}
