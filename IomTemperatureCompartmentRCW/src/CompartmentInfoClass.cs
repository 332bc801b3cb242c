/*
 * Compartment-info wrapper that shares ICompartmentInfoEvents with CompartmentInfo2Class. It has
 * its own class GUID, so constructing each class creates a different COM class.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.ICompartmentInfoEvents\0\0")]
	[global::System.Runtime.InteropServices.Guid("4B095726-5A65-4955-90B3-AAF044203AC7")]
	public partial class CompartmentInfoClass : ICompartmentInfo, CompartmentInfo, ICompartmentInfoEvents_Event
	{
		/// <summary>
		/// Returns the collection as an interface pointer wrapped for managed use; the runtime
		/// supplies the extern body.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ITemperatureMeasurementCollection GetTemperatures();
	}
}
