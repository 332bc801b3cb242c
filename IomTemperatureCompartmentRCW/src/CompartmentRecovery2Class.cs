/*
 * Wraps a COM compartment-recovery object created from the class GUID. IsRecoveryNeeded asks the
 * COM implementation for a yes or no answer, and recovery events reach subscribers through
 * ICompartmentRecoveryEvents.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.ICompartmentRecoveryEvents\0\0")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.Guid("5559D24B-2DE8-448E-8007-06F597521CFF")]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public partial class CompartmentRecovery2Class : ICompartmentRecovery2, CompartmentRecovery2, ICompartmentRecoveryEvents_Event
	{
		/// <summary>
		/// The method is extern with InternalCall, so the runtime forwards each call to the COM
		/// object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsRecoveryNeeded();
	}
}
