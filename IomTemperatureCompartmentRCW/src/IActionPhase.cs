/*
 * Declares the COM interface for one action phase, with read-only Name, Description and
 * EstimatedTotalTime. As an IUnknown-based ComImport interface, calls go through its vtable in the
 * order the members are declared, so reordering or inserting members breaks every call.
 */
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.Runtime.InteropServices.Guid("2945AC74-3BC7-47B3-87AA-29A38624AA30")]
	[global::System.Runtime.InteropServices.ComImport]
	public interface IActionPhase
	{
		/// <summary>
		/// The three properties have consecutive DispIds; with InterfaceIsIUnknown these are not
		/// used for vtable dispatch.
		/// </summary>
		[DispId(1610678272)]
		string Name
		{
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

		[DispId(1610678274)]
		int EstimatedTotalTime
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
	}
}
