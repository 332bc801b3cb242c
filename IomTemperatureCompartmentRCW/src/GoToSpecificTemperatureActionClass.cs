/*
 * Wraps a COM action that is started with a target temperature. It has the control-action base
 * members plus IsAvailable and Start(double temperature). It raises its events through
 * IControlActionBaseEvents rather than an interface of its own. Creating an instance asks COM for
 * its class GUID, and each member is extern and forwarded by the runtime, so the managed object
 * holds no action state.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.IControlActionBaseEvents\0\0")]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.Guid("05246AED-A865-47AB-884C-C6B6CCF6E423")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public partial class GoToSpecificTemperatureActionClass : IGoToSpecificTemperatureAction, GoToSpecificTemperatureAction, IControlActionBaseEvents_Event
	{
		/// <summary>
		/// The -1 default is inserted at compile time in callers that omit timeout.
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

		/// <summary>
		/// The availability record is returned by value, with its cause SAFEARRAY converted to
		/// CauseInfo[].
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern AvailabilityStatusInfo IsAvailable();

		/// <summary>
		/// temperature is a double passed by value with [In]; no conversion or check happens before
		/// the COM call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Start([global::System.Runtime.InteropServices.In] double temperature);
	}
}
