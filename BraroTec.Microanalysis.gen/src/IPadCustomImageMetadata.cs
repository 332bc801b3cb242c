/*
 * Declares a COM interface, reached through IUnknown, over a native store of strings keyed by
 * integers. Callers read through TryGet or Get and change the store through Add, Remove and Clear.
 * Every string crosses the boundary as a BSTR.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace BraroTec.Microanalysis.gen {
	[Guid("B9BD622C-9868-4A83-91E5-88223003FC98")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	public interface IPadCustomImageMetadata
	{
		/// <summary>
		/// The bool comes back as the return value, and the string arrives through the out
		/// parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool TryGet([In] int key, [Out][MarshalAs(UnmanagedType.BStr)] out string Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Get([In] int key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Add([In] int key, [MarshalAs(UnmanagedType.BStr)][In] string Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In] int key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();
	}

}
