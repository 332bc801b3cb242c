/*
 * Binds the COM class registered under this Guid to IPadCustomImageMetadata, a set of string
 * values addressed by int keys. Every member is an extern InternalCall with no managed body. The
 * runtime forwards each call through the COM interface, with strings crossing as BSTRs. No
 * TypeLibType FCanCreate flag is set here.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The coclass PadCustomImageMetadataDummyClass._PadCustomImageMetadata._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PadCustomImageMetadata. The class object is referenced through COM with CLSID {d15e3e6a-59c5-4785-b12f-d40480c09ca4}.
    /// </summary>
    [System.Runtime.InteropServices.Guid("D15E3E6A-59C5-4785-B12F-D40480C09CA4")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PadCustomImageMetadataDummyClass : IPadCustomImageMetadata, PadCustomImageMetadataDummy
    {
        
        // -------------------------------
        // Methods and properties
        // -------------------------------
        
        // Interface: IPadCustomImageMetadata
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool TryGet([System.Runtime.InteropServices.In()] int key, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Value);
        
        /// <summary>
        /// Keyed read whose BSTR result becomes a managed string, and a null BSTR arrives as null.
        /// How a key with no value is reported is decided by the COM object, while TryGet reports
        /// through a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Get([System.Runtime.InteropServices.In()] int key);
        
        /// <summary>
        /// Value is marshalled in as a BSTR. Whether an existing key is replaced or refused is not
        /// decided in this wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Add([System.Runtime.InteropServices.In()] int key, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// Only the int key crosses. A failing HRESULT is turned into an exception by the runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.In()] int key);
        
        /// <summary>
        /// Parameterless call forwarded to the COM object. Failures surface as exceptions, as for
        /// Remove.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
}
