/*
 * Declares a native collection of arbitrary COM objects that callers can enumerate, index, count,
 * clear, add to and remove from.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComImport]
	[Guid("7CF55C19-8277-43BD-B51C-E7349EF464F5")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	public interface IMutableObjectCollection
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		global::System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The indexer returns a raw IUnknown-marshaled object, so callers cast it to the interface
		/// they expect.
		/// </summary>
		[DispId(0)]
		object this[int index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();

		/// <summary>
		/// Add and Remove pass their argument to native code as an IUnknown pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Add([In] [MarshalAs(UnmanagedType.IUnknown)] object pIUnknown);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In] [MarshalAs(UnmanagedType.IUnknown)] object pIUnknown);
	}
}
