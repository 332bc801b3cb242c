/*
 * Reads the width and height of a scan field from a native COM section object. Both are doubles
 * with no unit or range checked on the managed side, so callers get them exactly as the native
 * side reports them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[TypeLibType(4288), ComImport, Guid("74DB825C-6BC4-4148-A08A-98D717F1468E")]
	public interface IAlexMementoScanField : IMementoSection
	{
		[DispId(1)]
		IMementoItems Items
		{
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		IMementoItem Find([In][MarshalAs(UnmanagedType.BStr)] string Name);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string Name([MarshalAs(UnmanagedType.Interface), In] IMementoItem pIItem);

		[DispId(0x60020000)]
		double Width
		{
			[DispId(0x60020000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020001)]
		double Height
		{
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
