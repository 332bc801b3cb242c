/*
 * Declares TEM focus and defocus as double get and set pairs plus a typed ITemFocusAlignments
 * getter. Member order fixes the vtable slots, so the order must not change.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.Common.gen;

namespace IomOpticsRCW
{
	[Guid("28fded9e-1464-4ce7-ad01-2f0e79fb6599"), ComImport, TypeLibType(16), InterfaceType(1)]
	public interface ITemFocus
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetFocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetDefocus([In] double val);

		[DispId(0x60010004)]
		ITemFocusAlignments Alignments
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
