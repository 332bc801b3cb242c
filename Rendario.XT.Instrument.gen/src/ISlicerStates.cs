/*
 * Exposes a read-only COM collection of slicer controller states. Callers can enumerate it, index
 * it, read its count, convert between a state and its name, and test whether a state is a member.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("2B1568B4-F74F-4FB5-B4B8-2B0BD7261853"), ComImport, TypeLibType(0x1040)]
    public interface ISlicerStates : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM enumerator id. The custom marshaler wraps the returned COM
        /// enumerator as an IEnumerator so that foreach works, and new hides the inherited member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        [DispId(0)]
        enSlicerControllerState this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get; }
        
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; }
        
        /// <summary>
        /// C# cannot declare named properties with parameters, so these three parameterized COM
        /// getters appear as get_ methods marked SpecialName. Names are passed as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3), SpecialName]
        enSlicerControllerState get_StateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4), SpecialName]
        bool get_IsStateMember([In] enSlicerControllerState State);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enSlicerControllerState State);
    }
}
