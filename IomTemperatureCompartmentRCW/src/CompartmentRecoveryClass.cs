/*
 * Recovery wrapper with its own class GUID. It exposes the same IsRecoveryNeeded query and the
 * same event interface as CompartmentRecovery2Class.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.ICompartmentRecoveryEvents\0\0")]
	[global::System.Runtime.InteropServices.Guid("4FAC57F4-1D6F-42E1-B5B6-362EDB9BC93E")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public partial class CompartmentRecoveryClass : ICompartmentRecovery, CompartmentRecovery, ICompartmentRecoveryEvents_Event
	{
		/// <summary>
		/// There is no managed body or field, so the answer is fetched from the COM object on every
		/// call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsRecoveryNeeded();
	}
}
