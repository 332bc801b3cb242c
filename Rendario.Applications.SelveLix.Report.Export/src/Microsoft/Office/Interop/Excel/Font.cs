/*
 * Declares only the Bold property of Excel's Font dispatch interface, bound by DispId 96; the
 * worksheet writer sets it to true on bold cells and then releases the object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("0002084D-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Font
	{
		[DispId(96)]
		object Bold
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(96)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(96)]
			set;
		}
	}
}
