/*
 * Declares a COM interface with two void commands, Enable and Disable, called through the IUnknown
 * vtable in declaration order.
 */
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.Guid("E79DC165-1AB0-4039-90F7-AAEFDF2A7927")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.Runtime.InteropServices.ComImport]
	public interface IAutoCryoCycle
	{
		/// <summary>
		/// The method has no PreserveSig, so a failing HRESULT from the COM object surfaces as an
		/// exception rather than a return value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Enable();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Disable();
	}
}
