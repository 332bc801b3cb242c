/*
 * Wraps the COM auto-fill class the same way as AutoFill2Class, but with its own class GUID and
 * event interface. Only GetTimeUntilNextRefill is declared here, and its answer is read from the
 * COM object.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.IAutoFillEvents\0\0")]
	[global::System.Runtime.InteropServices.Guid("119C673A-07FC-4E95-9A1C-A71FDEDEC778")]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public partial class AutoFillClass : IAutoFill, AutoFill, IAutoFillEvents_Event
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetTimeUntilNextRefill();
	}
}
