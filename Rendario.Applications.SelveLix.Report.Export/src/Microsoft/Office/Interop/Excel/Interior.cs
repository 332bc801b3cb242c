/*
 * Declares only the Color property of Excel's Interior dispatch interface, bound by DispId 99; the
 * worksheet writer sets it to an OLE color value to fill bold cells yellow.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020870-0000-0000-C000-000000000046"), TypeIdentifier]
	public interface Interior
	{
		[DispId(99)]
		object Color
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(99)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(99)]
			set;
		}
	}
}
