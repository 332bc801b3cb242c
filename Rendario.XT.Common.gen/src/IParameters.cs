/*
 * Declares a dual COM interface to a collection of IParameter objects. A parameter can be fetched
 * by name, and a name can be read for an int index. The collection can also be enumerated with
 * foreach.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, Guid("AD1114F6-E8E6-4D56-8730-33A536EC574A"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IParameters : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard enumerator ID. The custom marshaler turns the COM enumerator
        /// into an IEnumerator. The new modifier replaces the GetEnumerator inherited from
        /// IEnumerable.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IParameter get_ItemByName([In, MarshalAs(UnmanagedType.BStr)] string strName);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_IndexName([In] int nIndex);
    }
}
