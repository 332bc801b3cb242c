/*
 * Managed face of the COM periodic table registered under this Guid, reached through
 * IPeriodicTable. Elements are addressed by byte atomic numbers, so every request is limited to
 * 0–255 on the managed side. Single elements come back as interface pointers, and collections as
 * SAFEARRAYs of IUnknown converted to IPeriodicTableElement arrays.
 * PeriodicTableFactoryClass.Create is the shown member that returns an IPeriodicTable.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    
    // -------------------------------
    // class : BraroTec.Microanalysis.gen.PeriodicTable
    // CLSID : 9aed6b55-d4eb-4e36-8801-1c032ca9bf62
    // -------------------------------
    /// <summary>
    /// The coclass PeriodicTableClass._PeriodicTable._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PeriodicTable. The class object is referenced through COM with CLSID {9aed6b55-d4eb-4e36-8801-1c032ca9bf62}.
    /// </summary>
    [System.Runtime.InteropServices.Guid("9AED6B55-D4EB-4E36-8801-1C032CA9BF62")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PeriodicTableClass : IPeriodicTable, PeriodicTable
    {
        
        // -------------------------------
        // Methods and properties
        // -------------------------------
        
        // Interface: IPeriodicTable
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPeriodicTableElement GetElement([System.Runtime.InteropServices.In()] byte AtomicNumber);
        
        /// <summary>
        /// From and To are bytes, so a range such as 1 to 92 fits but nothing above 255 can be
        /// asked for. How the bounds are treated is decided by the COM object. The result is a
        /// SAFEARRAY of VT_UNKNOWN marshalled into an IPeriodicTableElement array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        public virtual extern IPeriodicTableElement[] GetElements([System.Runtime.InteropServices.In()] byte From, [System.Runtime.InteropServices.In()] byte To);
        
        /// <summary>
        /// Uses the same SAFEARRAY-of-IUnknown marshalling as GetElements, with no bounds passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        public virtual extern IPeriodicTableElement[] GetAllElements();
        
        /// <summary>
        /// Returns a plain byte, so the value is at most 255 and has the same type as the From and
        /// To bounds of GetElements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern byte LastElement();
    }
}
