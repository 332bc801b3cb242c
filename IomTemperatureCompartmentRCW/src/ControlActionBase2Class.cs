/*
 * Wraps the COM control-action base object, which offers only the monitoring and control members:
 * Wait, Abort and the phase and progress getters, without IsAvailable or Start. Creating an
 * instance asks COM for the class GUID, and events arrive through IControlActionBaseEvents.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.Guid("DEB10B30-E9DE-44DD-AEDA-2DFD3365B1A2")]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.IControlActionBaseEvents\0\0")]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public partial class ControlActionBase2Class : IControlActionBase2, ControlActionBase2, IControlActionBaseEvents_Event
	{
		/// <summary>
		/// The -1 default for timeout is fixed at compile time in each caller that omits it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ActionResultInfo Wait([global::System.Runtime.InteropServices.In] int timeout = -1);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Abort();

		/// <summary>
		/// Returns a plain int; GetCurrentActionPhaseInfo below returns the fuller CurrentPhaseInfo
		/// record.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetCurrentActionPhase();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CurrentPhaseInfo GetCurrentActionPhaseInfo();

		/// <summary>
		/// The result is a BSTR that is turned into a managed string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetCurrentProgressDescription();
	}
}
