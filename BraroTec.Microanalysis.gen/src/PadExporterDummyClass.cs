namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The coclass PadExporterDummyClass._PadExporterDummy._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PadExporterDummy. The class object is referenced through COM with CLSID {10afd4f4-ceec-48ae-8b63-0180c8c9b933}.
    /// </summary>
    [System.Runtime.InteropServices.Guid("10AFD4F4-CEEC-48AE-8B63-0180C8C9B933")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PadExporterDummyClass :
        IPadExporter,
        PadExporterDummy
    {
        
        // -------------------------------
        // Methods and properties
        // -------------------------------
        
        // Interface: IPadExporter
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Export([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPadFile inFile, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inPath);
    }
}
