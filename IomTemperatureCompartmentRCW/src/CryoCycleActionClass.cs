/*
 * Cryo-cycle action wrapper with its own class GUID. It mirrors CryoCycleAction2Class without
 * IsDurationConfigurable: an availability check, Start with an int time, Wait, Abort and the phase
 * and progress getters. The runtime forwards each of these to the COM object. Events are delivered
 * through ICryoCycleActionEvents.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.ICryoCycleActionEvents\0\0")]
	[global::System.Runtime.InteropServices.Guid("11D86442-E480-4214-8D15-5431482AF71E")]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public partial class CryoCycleActionClass : ICryoCycleAction, CryoCycleAction, ICryoCycleActionEvents_Event
	{
		/// <summary>
		/// A default timeout of -1 is built into call sites that omit it; the result is an
		/// ActionResultInfo record.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ActionResultInfo Wait([global::System.Runtime.InteropServices.In] int timeout = -1);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Abort();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetCurrentActionPhase();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CurrentPhaseInfo GetCurrentActionPhaseInfo();

		/// <summary>
		/// The marshaler converts the BSTR result into a managed string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetCurrentProgressDescription();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern AvailabilityStatusInfo IsAvailable();

		/// <summary>
		/// The int time is input only and is passed unchanged to the COM object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Start([global::System.Runtime.InteropServices.In] int time);
	}
}
