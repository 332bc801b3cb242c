/*
 * A collection of stigmators with a default indexer keyed by enStigmator and an enumerator, so
 * entries can be fetched either by identifier or by iteration.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IomOpticsRCW
{
	[Guid("9638FE02-B301-4351-80FC-6C3445CF9FD3"), ComImport, InterfaceType(1), TypeLibType(16)]
	public interface IStigmatorCollection
	{
		/// <summary>
		/// DispId 0 marks this as the default member, and the index is an enStigmator value, not a
		/// position.
		/// </summary>
		[DispId(0)]
		IStigmator this[[In] [ComAliasName("IomOpticsRCW.enStigmator")] enStigmator index]
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The custom marshaler wraps the native IEnumVARIANT as an IEnumerator, which lets foreach
		/// walk the collection through GetEnumerator.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		System.Collections.IEnumerator GetEnumerator();
	}
}
