/*
 * Declares a COM interface for looking up periodic table elements by atomic number. Elements can
 * be fetched singly, by range or all at once. LastElement returns a byte in the same numbering.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace BraroTec.Microanalysis.gen {
	[Guid("9ACC8CC2-F858-4BA3-A956-B7A937811323")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	public interface IPeriodicTable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPeriodicTableElement GetElement([In] byte AtomicNumber);

		/// <summary>
		/// Atomic numbers are bytes, so From and To lie in 0 to 255. The result arrives as a
		/// SAFEARRAY of IUnknown pointers, which is converted to interface references.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)]
		IPeriodicTableElement[] GetElements([In] byte From, [In] byte To);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)]
		IPeriodicTableElement[] GetAllElements();

		[MethodImpl(MethodImplOptions.InternalCall)]
		byte LastElement();
	}

}
