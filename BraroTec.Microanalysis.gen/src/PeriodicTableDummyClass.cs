/*
 * Binds IPeriodicTable to a second COM class Guid, with the same four extern InternalCall members
 * as PeriodicTableClass and, like it, no TypeLibType FCanCreate flag. Calls go straight to the COM
 * object through the interface. Byte arguments keep atomic numbers within 0–255. Element
 * collections return as SAFEARRAYs of IUnknown that the marshaller converts into
 * IPeriodicTableElement arrays.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
        
    // -------------------------------
    // class : BraroTec.Microanalysis.gen.PeriodicTableDummy
    // CLSID : d31b8eb4-6859-4b30-83e4-5e922c6f74fb
    // -------------------------------
    /// <summary>
    /// The coclass PeriodicTableDummyClass._PeriodicTableDummy._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PeriodicTableDummy. The class object is referenced through COM with CLSID {d31b8eb4-6859-4b30-83e4-5e922c6f74fb}.
    /// </summary>
    [System.Runtime.InteropServices.Guid("D31B8EB4-6859-4B30-83E4-5E922C6F74FB")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PeriodicTableDummyClass :
        IPeriodicTable,
        PeriodicTableDummy
    {
        
        
        
        // -------------------------------
        // Methods and properties
        // -------------------------------
        
        // Interface: IPeriodicTable
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPeriodicTableElement GetElement([System.Runtime.InteropServices.In()] byte AtomicNumber);
        
        /// <summary>
        /// From and To cross as single bytes. A From greater than To is not checked here and is
        /// left to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        public virtual extern IPeriodicTableElement[] GetElements([System.Runtime.InteropServices.In()] byte From, [System.Runtime.InteropServices.In()] byte To);
        
        /// <summary>
        /// Takes no arguments. Each entry of the SAFEARRAY result becomes an IPeriodicTableElement
        /// runtime callable wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        public virtual extern IPeriodicTableElement[] GetAllElements();
        
        /// <summary>
        /// Returns a byte result in the range 0 to 255, the same type as the AtomicNumber parameter
        /// of GetElement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern byte LastElement();
    }
}
