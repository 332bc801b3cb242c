/*
 * Enumerates a set of image data sources and can start or stop several of them in one call.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("29CF59B4-3399-4FA5-9F14-74CE9A7F6F9F")]
    [TypeLibType(((short)(4160)))]
    public interface IImageDataSources : IEnumerable
    {
        
        /// <summary>
        /// DispId -4 enumerator, adapted to IEnumerator by the same custom marshaler as the other
        /// collections.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT. A managed array passed here
        /// reaches the server as a SAFEARRAY inside that VARIANT, and MultipleStop takes the same
        /// shape.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MultipleStart([In()] [MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MultipleStop([In()] [MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources);
    }
}
