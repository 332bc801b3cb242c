/*
 * Wraps a COM collection of parameters. It can be walked with foreach through GetEnumerator or
 * read by name with get_ItemByName. get_IndexName gives the name stored at an integer position,
 * which can then be passed to get_ItemByName.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Common.gen
{

	[ComImport]
	[Guid("7FDC484E-69C3-4F64-8D58-9B956DAB5539")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ParametersClass : IParameters, Parameters, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM DISPID_NEWENUM, and the custom marshaler turns the COM
		/// enumerator into a .NET IEnumerator so that foreach works.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// SpecialName marks this as the getter of an indexed property; C# can't declare those, so
		/// callers invoke it as a method and get back an IParameter.
		/// </summary>
		[DispId(2)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IParameter get_ItemByName([In][MarshalAs(UnmanagedType.BStr)] string strName);

		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(3)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string get_IndexName([In] int nIndex);
	}
}
