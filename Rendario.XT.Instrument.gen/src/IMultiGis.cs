/*
 * Exposes two read-only lookups that each return a MultiGisUnit as a COM interface pointer, one by
 * index and one by unit.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComImport]
[Guid("90E1A004-6DA1-4690-BFAD-C304FFEC89B4")]
[TypeLibType(4160)]
public interface IMultiGis
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(2)]
	[return: MarshalAs(UnmanagedType.Interface)]
	MultiGisUnit get_ItemByIndex([In] int Index);

	/// <summary>
	/// This lookup also takes an int named Index, and is kept apart from ItemByIndex by DispId 3.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(3)]
	[return: MarshalAs(UnmanagedType.Interface)]
	MultiGisUnit get_ItemByUnit([In] int Index);
}
