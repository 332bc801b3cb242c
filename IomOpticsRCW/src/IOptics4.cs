/*
 * Declares the managed view of a native COM interface for optics control, through which .NET code
 * reads and sets beam tilt and shift, intensity, spot size, illuminated area, magnification,
 * camera length and field of view, and fetches sub-objects such as lenses and deflectors. Every
 * member is an extern stub with no body, so the interface holds no state and the runtime forwards
 * each call to the native object. The collection and range queries take an IColumnMode2 argument,
 * while the paired getters and setters take or return single values.
 */
namespace IomOpticsRCW
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	// Interfaces
	[ComImport]
	[Guid("860BA61E-4C3D-476D-BFA0-589A838BE8A0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IOptics4
	{
		/// <summary>
		/// These sub-objects come back as untyped IUnknown wrappers. A caller casts the result to
		/// the interface it needs, which makes the runtime run QueryInterface and throw
		/// InvalidCastException if the native object does not support that interface.
		/// </summary>
		[DispId(1610678272)]
		object Alignments
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(1610678273)]
		object Deflectors
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(1610678274)]
		object Stigmators
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(1610678275)]
		object Lenses
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(1610678276)]
		double IntensityForMinimalProbe
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Coordinate values cross as interface pointers in both directions. The setter marks its
		/// argument In, so it is marshalled into the native call only and not back out.
		/// </summary>
		[DispId(1610678277)]
		Rendario.Common.gen.CoordinateFloat RawImageBeamTilt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678279)]
		Rendario.Common.gen.CoordinateFloat RawImageBeamShift
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678281)]
		Rendario.Common.gen.CoordinateFloat ImageBeamTilt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678283)]
		Rendario.Common.gen.CoordinateFloat ImageBeamShift
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678285)]
		double Intensity
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678287)]
		double ProbeConvergenceSemiAngle
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// The minimum and maximum indices are read-only. The SpotSizeIndex setter declared below
		/// performs no check against them, so a managed caller that wants to stay in range has to
		/// read these first.
		/// </summary>
		[DispId(1610678288)]
		int MinSpotSizeIndex
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678289)]
		int MaxSpotSizeIndex
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678290)]
		int SpotSizeIndex
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678292)]
		double IlluminatedAreaDiameter
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Both list queries take an explicit column mode. The single-value methods that follow
		/// take and return the element interfaces IMagnification and ICameraLength.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMagnificationCollection GetMagnifications([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetMagnification([In, MarshalAs(UnmanagedType.Interface)] IMagnification pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMagnification GetMagnification();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Rendario.Common.gen.CoordinateFloat GetFullScanFieldOfView();

		/// <summary>
		/// Results come back through three out parameters rather than a return value: a minimum
		/// field of view, a maximum field of view, and a calibration flag reported in the same
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetFullScanFieldOfViewRange([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode, [Out, MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMinFov, [Out, MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMaxFov, [Out] out bool pIsCalibrated);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFullScanFieldOfView([In, MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.CoordinateFloat pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICameraLengthCollection GetCameraLengths([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICameraLength GetCameraLength();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetCameraLength([In, MarshalAs(UnmanagedType.Interface)] ICameraLength pVal);

		/// <summary>
		/// Both field-of-view queries take camera properties and hand back their result through an
		/// out parameter instead of a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetTemImagingFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [Out, MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetDiffractionFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [Out, MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);

		[DispId(1610678306)]
		[ComAliasName("IomOpticsRCW.enObjectiveHmSubMode")]
		enObjectiveHmSubMode ObjectiveHmSubMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("IomOpticsRCW.enObjectiveHmSubMode")]
			get;
		}

		/// <summary>
		/// No setter is declared, so this flag changes only through the Enable and Disable methods
		/// below. Reading the property afterwards shows the state that resulted.
		/// </summary>
		[DispId(1610678307)]
		bool FocusDependentRotationCenterCorrection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void EnableFocusDependentRotationCenterCorrection();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void DisableFocusDependentRotationCenterCorrection();

		[DispId(1610678310)]
		double MinimumIlluminatedAreaDiameterForParallelBeam
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678311)]
		double MaximumIlluminatedAreaDiameterForParallelBeam
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// C# expresses a parameterized COM property as an indexer, so callers write optics[mode].
		/// IndexerName makes the compiled accessor get_MinimumNominalFullScanFieldOfView.
		/// </summary>
		[IndexerName("MinimumNominalFullScanFieldOfView")]
		[DispId(1610678312)]
		Rendario.Common.gen.CoordinateFloat this[[In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// C# allows only one indexer name per type, so this second parameterized property is
		/// declared as its raw accessor method. Callers invoke it directly as
		/// get_MaximumNominalFullScanFieldOfView(mode).
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		Rendario.Common.gen.CoordinateFloat get_MaximumNominalFullScanFieldOfView([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode);

		[DispId(1610678314)]
		Rendario.Common.gen.CoordinateFloat NominalFullScanFieldOfView
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678316)]
		Rendario.Common.gen.RangeFloat ProbeConvergenceSemiAngleRange
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// These members are declared last and so occupy the final vtable slots. New members must
		/// go after them to keep the existing slots in place; like the sub-objects at the top,
		/// these come back as IUnknown wrappers for the caller to cast.
		/// </summary>
		[DispId(1610678317)]
		object TemFocus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(1610678318)]
		object StemFocus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(1610678319)]
		object AberrationFreeImageBeamShift
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}
	}
}
