/*
 * Wraps a COM cryo-cycle action created from its class GUID. It carries the control-action
 * members, but Start takes an int time argument. It also declares a bool query,
 * IsDurationConfigurable, that CryoCycleActionClass lacks. Every member is extern, so each phase,
 * progress or availability read goes to the COM object. Events come through
 * ICryoCycleActionEvents.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.Guid("0DF2B6A6-7706-46B8-8828-0E28B577F768")]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.ICryoCycleActionEvents\0\0")]
	public partial class CryoCycleAction2Class : ICryoCycleAction2, CryoCycleAction2, ICryoCycleActionEvents_Event
	{
		/// <summary>
		/// Callers that omit timeout compile in -1, so changing the default requires rebuilding
		/// those callers.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ActionResultInfo Wait([global::System.Runtime.InteropServices.In] int timeout = -1);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Abort();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetCurrentActionPhase();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CurrentPhaseInfo GetCurrentActionPhaseInfo();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetCurrentProgressDescription();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern AvailabilityStatusInfo IsAvailable();

		/// <summary>
		/// This extern bool query gets its answer from the COM object on each call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsDurationConfigurable();

		/// <summary>
		/// time is passed in by value as a 32-bit int; the wrapper does no conversion before the
		/// COM call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Start([global::System.Runtime.InteropServices.In] int time);
	}
}
