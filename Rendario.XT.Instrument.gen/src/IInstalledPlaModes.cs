/*
 * Lists installed enPla1InsertType modes and maps between modes and their names. Callers can
 * enumerate, index by position, read Count, and test membership with get_IsStateMember.
 * get_StateByName and get_NameByState translate in the two directions. The COM runtime implements
 * every member.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("696F4E0D-29DF-43B7-8405-1F4F5EFD4617")]
    [TypeLibType(((short)(4160)))]
    public interface IInstalledPlaModes : IEnumerable
    {
        
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes the indexer the default member, so late-bound callers reach it by
        /// indexing the object directly.
        /// </summary>
        [DispId(0)]
        enPla1InsertType this[[In()] int Index]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(2)]
        int Count
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// These SpecialName get_ methods are parameterized properties in the type library. C#
        /// cannot declare such properties, so they appear as methods carrying DispIds 3 to 5.
        /// </summary>
        [DispId(3)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        enPla1InsertType get_StateByName([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        [DispId(4)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_IsStateMember([In()] enPla1InsertType State);
        
        [DispId(5)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In()] enPla1InsertType State);
    }
}
