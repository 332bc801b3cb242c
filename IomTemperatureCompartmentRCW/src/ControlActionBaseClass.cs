/*
 * Wrapper for the control-action base COM class. It declares the same five members as
 * ControlActionBase2Class under a different class GUID, so the two differ in which COM class is
 * created and which interfaces it implements.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.IControlActionBaseEvents\0\0")]
	[global::System.Runtime.InteropServices.Guid("18C088EB-6109-4CAB-9CD7-E11DB198F937")]
	public partial class ControlActionBaseClass : IControlActionBase, ControlActionBase, IControlActionBaseEvents_Event
	{
		/// <summary>
		/// [In] marks timeout as input only. Callers that leave it out pass -1, a value fixed when
		/// they are compiled.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ActionResultInfo Wait([global::System.Runtime.InteropServices.In] int timeout = -1);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Abort();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetCurrentActionPhase();

		/// <summary>
		/// Returns phase, remaining time and elapsed time together in one CurrentPhaseInfo copy,
		/// unlike the single int from GetCurrentActionPhase.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CurrentPhaseInfo GetCurrentActionPhaseInfo();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetCurrentProgressDescription();
	}
}
