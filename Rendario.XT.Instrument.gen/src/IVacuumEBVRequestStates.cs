/*
 * Dual COM collection of request states. It can be enumerated with foreach, indexed and counted,
 * and it maps names to states and states back to names. The indexer is the default member (DispId
 * 0). The lookups are parameterized property getters, which C# can only declare as plain methods
 * marked SpecialName.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[Guid("8AB948AE-D78F-4B72-98A0-05B7A1E01B96")]
[ComImport]
[TypeLibType((short)4160)]
public interface IVacuumEBVRequestStates : IEnumerable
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
	enVacuumEBVRequestType this[[In] int Index]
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
	enVacuumEBVRequestType get_StateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(4)]
	bool get_IsStateMember([In] enVacuumEBVRequestType State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(5)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string get_NameByState([In] enVacuumEBVRequestType State);
}
