/*
 * Exposes a native detector through COM. It covers insertion and retraction, offered both as
 * single calls and as begin/wait pairs, along with availability and enable switches, shutter
 * selection, and factories for exposure settings, tasks, contexts and frame time settings. The
 * interface only declares these operations. Each call is forwarded to the native object by vtable
 * slot, and objects come back as COM interface pointers that the runtime wraps.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IomAcquisitionCameraRCW
{
	/// <summary>
	/// Because the interface is IUnknown-based, the inherited detector members must be listed
	/// first, redeclared with new, so that base slots precede the members this interface adds.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	[Guid("77D397E1-3B62-4BE0-BB78-07C809FE034D")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICeta : ICameraDetector2
	{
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

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICameraExposureSettings CreateExposureSettings();

		/// <summary>
		/// The shutter is exchanged as a plain CameraShutter enum value, in both GetShutter and
		/// SetShutter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
		CameraShutter GetShutter();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetShutter([In][ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);

		/// <summary>
		/// The return type is the CameraTask type rather than an interface name. It is still
		/// marshalled as an interface pointer and wrapped by the runtime.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CameraTask CreateTask();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICameraContext CreateContext();

		/// <summary>
		/// CreateCetaContext sits right after CreateContext and returns the detector-specific
		/// ICetaContext instead of the general ICameraContext.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICetaContext CreateCetaContext();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICameraFrameTimeSettings CreateFrameTimeSettings();
	
        /// <summary>
        /// This property is declared last and has no DispId, so its getter occupies the slot after
        /// CreateFrameTimeSettings. The range object is returned as a COM interface pointer.
        /// </summary>
        Rendario.Common.gen.RangeInt SupportedNumberOfCombinedSubFramesRange { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }
}
