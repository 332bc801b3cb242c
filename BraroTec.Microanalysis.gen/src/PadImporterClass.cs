namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The coclass PadImporterClass._PadImporter._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PadImporter. The class object is referenced through COM with CLSID {7bb0a951-c2bb-4700-84ef-a794e4950ab1}.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("7BB0A951-C2BB-4700-84EF-A794E4950AB1")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PadImporterClass :
        IPadImporter,
        PadImporter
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
