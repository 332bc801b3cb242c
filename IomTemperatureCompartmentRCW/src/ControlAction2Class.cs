/*
 * Wraps a COM control action that can be started, watched, waited on and aborted. Start and
 * IsAvailable sit alongside Wait and Abort and the phase and progress getters. Every member is
 * extern InternalCall, so the wrapper keeps no managed state and each call reaches the COM object
 * created from the class GUID. Events arrive through IControlActionEvents.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.IControlActionEvents\0\0")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.Guid("E197F0AE-9433-4BCE-A24B-A468FBB572AC")]
	public partial class ControlAction2Class : IControlAction2, ControlAction2, IControlActionEvents_Event
	{
		/// <summary>
		/// The -1 default is compiled into each C# call site that omits timeout. Changing it here
		/// only affects those callers once they are rebuilt.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ActionResultInfo Wait([global::System.Runtime.InteropServices.In] int timeout = -1);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Abort();

		/// <summary>
		/// Returns a bare int, while the next method returns the three-field CurrentPhaseInfo
		/// struct by value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetCurrentActionPhase();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CurrentPhaseInfo GetCurrentActionPhaseInfo();

		/// <summary>
		/// The interop marshaler converts the returned BSTR into a managed string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetCurrentProgressDescription();

		/// <summary>
		/// The record comes back by value; its notAvailableCauses SAFEARRAY arrives as a managed
		/// CauseInfo[].
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern AvailabilityStatusInfo IsAvailable();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Start();
	}
}
