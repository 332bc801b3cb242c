/*
 * Declares bodiless explicit implementations of detector interfaces for a set of camera classes,
 * so each call on an interface reference goes to an implementation the runtime provides instead of
 * to C# code. Six classes get the ICameraDetector2 members: name, location, pixel size, capability
 * flags and lists, and four void commands. Fourteen classes get IDetector2's Name,
 * EnableWhenNeeded and DisableWhenNeeded. The Gardatra, FalconEC and Ceta classes each get their
 * own model-specific members. Nothing here holds state or enforces a call order, and every member
 * is reached only through a reference typed as its interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
	public partial class CameraDetector2Class
	{
		/// <summary>
		/// This is an explicit interface implementation, so it is reached through an
		/// ICameraDetector2-typed reference, as in ((ICameraDetector2)camera).Name, and not through
		/// a CameraDetector2Class variable. The value crosses as a BSTR and is turned into a
		/// managed string. The same class implements IDetector2.Name separately below, so the two
		/// interfaces have two distinct getters.
		/// </summary>
		extern string global::IomAcquisitionCameraRCW.ICameraDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
		/// <summary>
		/// The enum comes back as its underlying integer with no range check. A value outside the
		/// declared enCameraLocation members still arrives as an enCameraLocation, so a switch over
		/// it needs a default branch.
		/// </summary>
		extern enCameraLocation global::IomAcquisitionCameraRCW.ICameraDetector2.Location { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// MarshalAs(Interface) makes the result a COM interface pointer wrapped for managed code,
		/// not an inline value. A null pointer from the callee arrives as null, so check it before
		/// reading the size components.
		/// </summary>
		extern Rendario.Common.gen.Size2DFloat global::IomAcquisitionCameraRCW.ICameraDetector2.PixelSize { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.IsDoseSensitive { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Each read of this property calls the runtime implementation again. A caller that tests
		/// several modes against it in a loop should read it once into a local.
		/// </summary>
		extern CameraCorrectionMode[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedCorrectionModes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// This flag is independent of the acquisition-mode flags below. Nothing in these
		/// declarations ties pre-exposure support to single or continuous acquisition.
		/// </summary>
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsPreExposure { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern CameraShutter[] global::IomAcquisitionCameraRCW.ICameraDetector2.AvailableShutters { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Unlike PixelSize and MaximumReadOutArea, this carries no MarshalAs attribute, so the
		/// default marshaling for an array of Size2DInt applies to it.
		/// </summary>
		extern Rendario.Common.gen.Size2DInt[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedPixelBinningValues { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// This is marshaled as an interface pointer like PixelSize, with the same null case. It is
		/// the largest area the declaration exposes; a requested read-out area can be compared
		/// against it before acquisition.
		/// </summary>
		extern Rendario.Common.gen.RectangleInt global::IomAcquisitionCameraRCW.ICameraDetector2.MaximumReadOutArea { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		/// <summary>
		/// This and SupportsSingleImageAcquisition are two separate booleans. A camera may report
		/// both, either or neither, so check the one matching the acquisition you start.
		/// </summary>
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsContinuousImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsSingleImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// The MethodImpl attribute sits on the method itself here, while on the properties above
		/// it sits on each getter. IDetector2 declares a method with the same name further down.
		/// Which of the two runs depends only on whether the reference is typed as ICameraDetector2
		/// or as IDetector2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.EnableWhenNeeded();
		/// <summary>
		/// This is the ICameraDetector2 counterpart of the IDetector2.DisableWhenNeeded further
		/// down. It takes no arguments and returns nothing, so a caller learns its outcome only
		/// through later reads of the detector.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.DisableWhenNeeded();
		/// <summary>
		/// InsertWhenNeeded and RetractWhenNeeded appear only on ICameraDetector2 in these
		/// declarations. An IDetector2-typed reference cannot reach them without a cast to
		/// ICameraDetector2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.InsertWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.RetractWhenNeeded();
	}

	public partial class GardatraDirectDetectionCameraClass
	{
		/// <summary>
		/// GardatraDirectDetectionCameraClass repeats the full ICameraDetector2 set. It also
		/// implements IGardatraDirectDetectionCamera and IDetector2 below, so one object answers
		/// through three interface types.
		/// </summary>
		extern string global::IomAcquisitionCameraRCW.ICameraDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
		extern enCameraLocation global::IomAcquisitionCameraRCW.ICameraDetector2.Location { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.Size2DFloat global::IomAcquisitionCameraRCW.ICameraDetector2.PixelSize { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.IsDoseSensitive { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern CameraCorrectionMode[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedCorrectionModes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsPreExposure { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern CameraShutter[] global::IomAcquisitionCameraRCW.ICameraDetector2.AvailableShutters { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.Size2DInt[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedPixelBinningValues { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.RectangleInt global::IomAcquisitionCameraRCW.ICameraDetector2.MaximumReadOutArea { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsContinuousImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsSingleImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.DisableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.InsertWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.RetractWhenNeeded();
	}

	public partial class FalconECClass
	{
		/// <summary>
		/// FalconECClass carries the same ICameraDetector2 set, plus IFalconEC's
		/// MaximumNumberOfFractions and the IDetector2 members below.
		/// </summary>
		extern string global::IomAcquisitionCameraRCW.ICameraDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
		extern enCameraLocation global::IomAcquisitionCameraRCW.ICameraDetector2.Location { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.Size2DFloat global::IomAcquisitionCameraRCW.ICameraDetector2.PixelSize { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.IsDoseSensitive { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern CameraCorrectionMode[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedCorrectionModes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsPreExposure { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern CameraShutter[] global::IomAcquisitionCameraRCW.ICameraDetector2.AvailableShutters { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.Size2DInt[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedPixelBinningValues { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.RectangleInt global::IomAcquisitionCameraRCW.ICameraDetector2.MaximumReadOutArea { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsContinuousImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsSingleImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.DisableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.InsertWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.RetractWhenNeeded();
	}

	public partial class FlucamClass
	{
		/// <summary>
		/// FlucamClass gets the ICameraDetector2 set here and the IDetector2 members below, but no
		/// model-specific interface member in these declarations.
		/// </summary>
		extern string global::IomAcquisitionCameraRCW.ICameraDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
		extern enCameraLocation global::IomAcquisitionCameraRCW.ICameraDetector2.Location { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.Size2DFloat global::IomAcquisitionCameraRCW.ICameraDetector2.PixelSize { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.IsDoseSensitive { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern CameraCorrectionMode[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedCorrectionModes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsPreExposure { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern CameraShutter[] global::IomAcquisitionCameraRCW.ICameraDetector2.AvailableShutters { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.Size2DInt[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedPixelBinningValues { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.RectangleInt global::IomAcquisitionCameraRCW.ICameraDetector2.MaximumReadOutArea { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsContinuousImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsSingleImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.DisableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.InsertWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.RetractWhenNeeded();
	}

	public partial class CetaClass
	{
		/// <summary>
		/// CetaClass gets the ICameraDetector2 set, ICeta's sub-frame range and the IDetector2
		/// members, all declared in this same way.
		/// </summary>
		extern string global::IomAcquisitionCameraRCW.ICameraDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
		extern enCameraLocation global::IomAcquisitionCameraRCW.ICameraDetector2.Location { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.Size2DFloat global::IomAcquisitionCameraRCW.ICameraDetector2.PixelSize { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.IsDoseSensitive { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern CameraCorrectionMode[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedCorrectionModes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsPreExposure { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern CameraShutter[] global::IomAcquisitionCameraRCW.ICameraDetector2.AvailableShutters { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.Size2DInt[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedPixelBinningValues { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.RectangleInt global::IomAcquisitionCameraRCW.ICameraDetector2.MaximumReadOutArea { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsContinuousImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsSingleImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.DisableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.InsertWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.RetractWhenNeeded();
	}

	public partial class FalconClass
	{
		/// <summary>
		/// FalconClass is the last of the six classes given ICameraDetector2 members. Like
		/// FlucamClass, its only other members here are IDetector2's.
		/// </summary>
		extern string global::IomAcquisitionCameraRCW.ICameraDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
		extern enCameraLocation global::IomAcquisitionCameraRCW.ICameraDetector2.Location { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.Size2DFloat global::IomAcquisitionCameraRCW.ICameraDetector2.PixelSize { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.IsDoseSensitive { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern CameraCorrectionMode[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedCorrectionModes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsPreExposure { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern CameraShutter[] global::IomAcquisitionCameraRCW.ICameraDetector2.AvailableShutters { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.Size2DInt[] global::IomAcquisitionCameraRCW.ICameraDetector2.SupportedPixelBinningValues { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.RectangleInt global::IomAcquisitionCameraRCW.ICameraDetector2.MaximumReadOutArea { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsContinuousImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomAcquisitionCameraRCW.ICameraDetector2.SupportsSingleImageAcquisition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.DisableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.InsertWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCameraRCW.ICameraDetector2.RetractWhenNeeded();
	}
}
namespace IomAcquisitionCameraRCW
{
	public partial class CameraDetector2Class
	{
		/// <summary>
		/// IDetector2 lives in IomAcquisitionCoreRCW. The global:: prefix starts name lookup at the
		/// root, so a same-named type or namespace inside IomAcquisitionCameraRCW cannot capture
		/// the reference. This getter is separate from ICameraDetector2.Name above, even on the
		/// same object.
		/// </summary>
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class CameraDetector3Class
	{
		/// <summary>
		/// From CameraDetector3Class on, several classes (the 3 and 2 variants, FalconEC2Class,
		/// Falcon2Class and Flucam2Class) appear here with IDetector2 members only. Code holding
		/// them should go through IDetector2.
		/// </summary>
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class Flucam3Class
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class GardatraDirectDetectionCameraClass
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class FalconECClass
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class FalconEC2Class
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class FlucamClass
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class Ceta3Class
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class CetaClass
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class Falcon2Class
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class FalconClass
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class GardatraDirectDetectionCamera3Class
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class GardatraDirectDetectionCamera2Class
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class Flucam2Class
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}
}
namespace IomAcquisitionCameraRCW
{
	public partial class GardatraDirectDetectionCameraClass
	{
		/// <summary>
		/// The factors come back as an int array with default array marshaling. Pick one of the
		/// returned values instead of assuming a fixed set.
		/// </summary>
		extern int[] global::IomAcquisitionCameraRCW.IGardatraDirectDetectionCamera.SupportedSuperResolutionFactors { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// ImageFileFormat is the same enum type as FileFormat on
		/// GardatraDoseFractionsStorageParametersClass. That setter stores any value without
		/// consulting this list, so compare against this list before setting it.
		/// </summary>
		extern ImageFileFormat[] global::IomAcquisitionCameraRCW.IGardatraDirectDetectionCamera.SupportedFileFormats { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class FalconECClass
	{
		/// <summary>
		/// EquidistantFractionationClass.NumberOfFractions and FrameRangeCollectionClass.Add accept
		/// any count without comparing it to this maximum. Keeping a fractionation within it is
		/// left to the caller. For example, with a maximum of 40, setting NumberOfFractions to 50
		/// is stored unchanged.
		/// </summary>
		extern int global::IomAcquisitionCameraRCW.IFalconEC.MaximumNumberOfFractions { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class CetaClass
	{
		/// <summary>
		/// RangeInt is the same type FrameRangeCollectionClass stores. Here it arrives as an
		/// interface pointer, so a null result has to be checked before its bounds are read.
		/// </summary>
		extern Rendario.Common.gen.RangeInt global::IomAcquisitionCameraRCW.ICeta.SupportedNumberOfCombinedSubFramesRange { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
	}
}
namespace IomAcquisitionCameraRCW
{
	public partial class CameraDetector2Class
	{
		/// <summary>
		/// CameraDetector2Class has both this IDetector2 pair and the ICameraDetector2 pair above.
		/// Casting the object to one interface or the other selects which implementation a call
		/// reaches.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class CameraDetector3Class
	{
		/// <summary>
		/// For CameraDetector3Class these two methods and IDetector2.Name are the only members
		/// declared here, so IDetector2 is the interface to call them through.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class Flucam3Class
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class GardatraDirectDetectionCameraClass
	{
		/// <summary>
		/// GardatraDirectDetectionCameraClass has both EnableWhenNeeded implementations. Code that
		/// already holds an ICameraDetector2 reference calls that one, not this one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class FalconECClass
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class FalconEC2Class
	{
		/// <summary>
		/// FalconEC2Class, unlike FalconECClass, has no IFalconEC or ICameraDetector2 members
		/// declared here. Its fraction maximum is therefore not readable through these
		/// declarations.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class FlucamClass
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class Ceta3Class
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class CetaClass
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class Falcon2Class
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class FalconClass
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class GardatraDirectDetectionCamera3Class
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class GardatraDirectDetectionCamera2Class
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class Flucam2Class
	{
		/// <summary>
		/// Flucam2Class closes the list of fourteen classes that each declare exactly this
		/// IDetector2 pair with the same attributes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}
}
