/*
 * Exposes a read-only COM collection of specimen shape types. It offers enumeration, an index
 * getter, a count, name lookup in both directions and a membership test.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("3B210E71-8E97-413B-996C-1CF010CD9E79"), ComImport, TypeLibType(0x1040)]
    public interface ISpecimenShapeStates : IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the COM enumerator member. The custom marshaler turns the COM enumerator
        /// into an IEnumerator so that foreach over the collection works.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes this getter the COM default member, so indexing the object reaches it.
        /// </summary>
        [DispId(0)]
        enSpecimenShapeType this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get; }
        
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; }
        
        /// <summary>
        /// Parameterized COM getters cannot be C# properties, so they appear as get_ methods marked
        /// SpecialName. The name is passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3), SpecialName]
        enSpecimenShapeType get_StateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4), SpecialName]
        bool get_IsStateMember([In] enSpecimenShapeType State);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enSpecimenShapeType State);
    }
}
