/*
 * Read-only dual COM collection of enGISHeaterState values. It can be enumerated through
 * DISPID_NEWENUM, indexed by int, counted through Count, and searched by name or by state. Its
 * vtable order must be kept.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("68A19B3F-2DB4-40EA-BF32-10A8E41A7999")]
	[TypeLibType(4160)]
	public interface IGISHeaterStates : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 makes the indexer the default member. Whether indexes start at zero or one is
		/// decided by the COM object.
		/// </summary>
		[DispId(0)]
		enGISHeaterState this[[In] int Index]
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

		/// <summary>
		/// The SpecialName get_ methods are parameterized COM properties, which C# cannot declare
		/// as named indexers. They therefore appear as plain methods that take the argument.
		/// StateByName maps a BSTR name to a state, and NameByState maps it back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[SpecialName]
		enGISHeaterState get_StateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// IsStateMember tests whether a given state belongs to this collection, returned as a
		/// bool.
		/// </summary>
		[DispId(4)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool get_IsStateMember([In] enGISHeaterState State);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_NameByState([In] enGISHeaterState State);
	}
}
