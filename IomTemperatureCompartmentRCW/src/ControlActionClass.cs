/*
 * Wraps a COM control action. Beyond the base members it adds IsAvailable and a parameterless
 * Start. All seven members are extern InternalCall, so the wrapper keeps no managed state, and
 * every query and command goes to the COM object created from the class GUID. Events arrive
 * through IControlActionEvents.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.IControlActionEvents\0\0")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.Guid("96AD0A08-EA86-488C-9A2B-3D4F6165AFE8")]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public partial class ControlActionClass : IControlAction, ControlAction, IControlActionEvents_Event
	{
		/// <summary>
		/// The optional -1 is substituted at each call site that omits timeout when that caller is
		/// compiled. Wait returns an ActionResultInfo.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ActionResultInfo Wait([global::System.Runtime.InteropServices.In] int timeout = -1);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Abort();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetCurrentActionPhase();

		/// <summary>
		/// The struct is returned by value with three ints; CurrentPhaseInfo gives its 12-byte
		/// layout.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CurrentPhaseInfo GetCurrentActionPhaseInfo();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetCurrentProgressDescription();

		/// <summary>
		/// The availability record comes back by value, and its notAvailableCauses SAFEARRAY
		/// becomes a CauseInfo[].
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern AvailabilityStatusInfo IsAvailable();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Start();
	}
}
