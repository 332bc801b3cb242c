/*
 * Declares a COM collection interface with a count, an int indexer returning untyped objects, and
 * an enumerator. GetEnumerator is what lets foreach work: the custom marshaler wraps the COM
 * IEnumVARIANT it returns as a managed IEnumerator. Member order fixes the vtable slots, so the
 * declaration order must stay as it is.
 */
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.Guid("DD65D004-C9A3-46B0-A318-4B00F2608B3C")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.Runtime.InteropServices.ComImport]
	public interface IActionPhaseCollection
	{
		/// <summary>
		/// The marshaler is found by its assembly-qualified name, so that assembly must be loadable
		/// at run time.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		global::System.Collections.IEnumerator GetEnumerator();

		[DispId(1610678273)]
		object this[int index]
		{
			// Items come back as untyped IUnknown wrappers. Callers cast them to the interface
			// they need, and that cast issues a QueryInterface.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(1610678274)]
		int Count
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
	}
}
