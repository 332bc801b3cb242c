namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The coclass PadImporterDummyClass._PadImporterDummy._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PadImporterDummy. The class object is referenced through COM with CLSID {2d6eac80-8246-4660-a568-e488b797bfc9}.
    /// </summary>
    [System.Runtime.InteropServices.Guid("2D6EAC80-8246-4660-A568-E488B797BFC9")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PadImporterDummyClass :
        IPadImporter,
        PadImporterDummy
    {
        
        // -------------------------------
        // Methods and properties
        // -------------------------------
        
        // Interface: IPadImporter
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPadFile Import([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inPath, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inCacheDir);
    }
}
