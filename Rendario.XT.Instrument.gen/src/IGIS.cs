/*
 * COM collection whose only member is the enumerator at DispId -4 (DISPID_NEWENUM). The custom
 * marshaler turns the returned IEnumVARIANT into an IEnumerator. The new keyword hides
 * IEnumerable.GetEnumerator, so foreach over an IGIS goes through this member.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("80C3C766-E874-467A-BD31-33DCDFCE83C6")]
	[TypeLibType(4160)]
	public interface IGIS : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}
}
