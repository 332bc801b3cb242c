/*
 * IUnknown-based COM interface, bound by vtable slot, so member order must be kept. GetFrozen and
 * SetFrozen read and write one flag keyed by a BSTR variable name. GetAllFrozen returns one BSTR.
 * UnfreezeAll and Recalculate take no arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("BD72211D-8745-4FF8-AA35-E4A0A924655A")]
	[TypeLibType(256)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFreezer
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetFrozen([In][MarshalAs(UnmanagedType.BStr)] string variableName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFrozen([In][MarshalAs(UnmanagedType.BStr)] string variableName, [In] bool frozen);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Recalculate();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAllFrozen();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void UnfreezeAll();
	}
}
