/*
 * Declares a second phase interface with the same three read-only members and DispIds as
 * IActionPhase but a different IID. The runtime treats the two as unrelated, so a successful cast
 * of a wrapper to one does not mean a cast to the other succeeds.
 */
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.Guid("727CB4D6-10C9-495A-97BF-1B96D169CBED")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.Runtime.InteropServices.ComImport]
	public interface IActionPhase2
	{
		[DispId(1610678272)]
		string Name
		{
			// The getter returns a BSTR that the marshaler converts into a managed string.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610678273)]
		string Description
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// This int getter's position among the members, not its DispId, decides its vtable slot.
		/// </summary>
		[DispId(1610678274)]
		int EstimatedTotalTime
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
	}
}
