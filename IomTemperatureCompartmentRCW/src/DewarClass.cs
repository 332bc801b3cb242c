/*
 * Dewar wrapper with the same three level queries as Dewar2Class but a different class GUID, so a
 * new instance creates the other COM class. The status, level and remaining time all come straight
 * from the COM object.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.IDewarEvents\0\0")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.Guid("2782E6EF-B59B-400D-935B-B155C383EC30")]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public partial class DewarClass : IDewar, Dewar, IDewarEvents_Event
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.ComAliasName("IomTemperatureCompartmentRCW.enDewarLevelStatus")]
		public virtual extern enDewarLevelStatus GetDewarLevelStatus();

		/// <summary>
		/// Gives the level as a double, while GetDewarLevelStatus gives the enDewarLevelStatus
		/// value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern double GetDewarLevel();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetRemainingTime();
	}
}
