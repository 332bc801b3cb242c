/*
 * Read-only dual COM collection of enGISNeedleState values. It can be enumerated through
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
	[TypeLibType(4160)]
	[Guid("E904ECC5-FFF3-411C-A8A2-D50FB527C05F")]
	public interface IGISNeedleStates : IEnumerable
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
		enGISNeedleState this[[In] int Index]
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
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		enGISNeedleState get_StateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// IsStateMember tests whether a given state belongs to this collection, returned as a
		/// bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[SpecialName]
		bool get_IsStateMember([In] enGISNeedleState State);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_NameByState([In] enGISNeedleState State);
	}
}
