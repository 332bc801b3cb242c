/*
 * Dual COM collection of gas types. It can be enumerated with foreach, indexed and counted, and it
 * maps names to gas types and gas types back to names. The indexer is the default member (DispId
 * 0). The lookups are parameterized property getters, declared as SpecialName methods because C#
 * cannot declare them as properties.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[Guid("111D0E2A-433D-4001-9358-EC65C7D0311A")]
[ComImport]
[TypeLibType((short)4160)]
public interface IVacuumGasTypes : IEnumerable
{
	/// <summary>
	/// DispId -4 is the standard new-enum member. The custom marshaler turns the IEnumVARIANT it
	/// returns into an IEnumerator, which makes foreach work.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(-4)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	new IEnumerator GetEnumerator();

	[DispId(0)]
	enVacuumGasType this[[In] int Index]
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		get;
	}

	[DispId(2)]
	int Count
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		get;
	}

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(3)]
	enVacuumGasType get_StateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(4)]
	bool get_IsStateMember([In] enVacuumGasType State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(5)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string get_NameByState([In] enVacuumGasType State);
}
