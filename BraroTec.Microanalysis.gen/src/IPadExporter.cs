/*
 * Declares a COM interface with one method. It passes a native IPadFile and a target path,
 * marshalled as a BSTR, to the native exporter. The Guid is the IID that QueryInterface is asked
 * for.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace BraroTec.Microanalysis.gen {
	[Guid("2A30475B-7452-4ACF-8C79-035D4DB70D61")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	public interface IPadExporter
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Export([In][MarshalAs(UnmanagedType.Interface)] IPadFile inFile, [MarshalAs(UnmanagedType.BStr)][In] string inPath);
	}

}
