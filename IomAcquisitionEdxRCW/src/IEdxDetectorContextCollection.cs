/*
 * Declares how managed code reaches a native collection of EDX detector contexts, which can be
 * counted, indexed, enumerated, emptied, and added to or removed from by context reference.
 */
namespace IomAcquisitionEdxRCW 
{ 
    using System; 
    using System.Runtime.CompilerServices; 
    using System.Runtime.InteropServices; 
    using System.Collections; 

    [ComImport()]
    [Guid("A07747CF-5D14-4291-8639-6D06EE34D604")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEdxDetectorContextCollection
    { 
        /// <summary>
        /// The custom marshaler wraps the native IEnumVARIANT as an IEnumerator, so foreach works
        /// on this interface by pattern even though it does not implement IEnumerable; each item
        /// arrives as object and needs a cast to IEdxDetectorContext.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        
        [DispId(0x00)]
        IEdxDetectorContext this[int index]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x01)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] IEdxDetectorContext pIContext);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In][MarshalAs(UnmanagedType.Interface)] IEdxDetectorContext pIContext);
    } 
} 
