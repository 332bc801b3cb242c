/*
 * Wraps a COM dewar object created from its class GUID. It reads the dewar state three ways: as an
 * enDewarLevelStatus value, as a double level and as an int remaining time. Each value is fetched
 * from the COM object on every call, and dewar events come through IDewarEvents.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.IDewarEvents\0\0")]
	[global::System.Runtime.InteropServices.Guid("5F82FBDD-A67F-4443-BAE9-C6F187C4CA56")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public partial class Dewar2Class : IDewar2, Dewar2, IDewarEvents_Event
	{
		/// <summary>
		/// ComAliasName only records the type-library alias of the enum; it does not change how the
		/// value is marshaled.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.ComAliasName("IomTemperatureCompartmentRCW.enDewarLevelStatus")]
		public virtual extern enDewarLevelStatus GetDewarLevelStatus();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern double GetDewarLevel();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetRemainingTime();
	}
}
