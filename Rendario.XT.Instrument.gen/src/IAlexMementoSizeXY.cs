/*
 * Gives a read-only COM view of a two-component size, whose values come back as doubles from the
 * native object on each get.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[Guid("68C4501B-008C-415E-9FAF-8BC558339988"), ComImport, TypeLibType(4288)]
	public interface IAlexMementoSizeXY : IMementoSection
	{
		[DispId(1)]
		IMementoItems Items
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IMementoItem Find([In][MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(3)]
		string Name([In][MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

		/// <summary>
		/// The lowercase names x and y are used as they stand, and callers must match that casing
		/// because C# member lookup is case-sensitive.
		/// </summary>
		[DispId(0x60020000)]
		double x
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
			get;
		}

		[DispId(0x60020001)]
		double y
		{
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
