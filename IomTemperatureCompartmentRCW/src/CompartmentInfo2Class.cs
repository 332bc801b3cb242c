/*
 * Wraps a COM compartment-info object. Creating CompartmentInfo2Class has COM build the object
 * under the class GUID, and GetTemperatures returns the object's temperature collection as a COM
 * interface wrapper. Subscriptions to its events go through ICompartmentInfoEvents.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.ICompartmentInfoEvents\0\0")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.Guid("4B5C7BFC-0C13-4470-BF48-938D7CA394B0")]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public partial class CompartmentInfo2Class : ICompartmentInfo2, CompartmentInfo2, ICompartmentInfoEvents_Event
	{
		/// <summary>
		/// Interface marshaling wraps the returned pointer in a runtime callable wrapper.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ITemperatureMeasurementCollection GetTemperatures();
	}
}
