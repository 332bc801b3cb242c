namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The coclass PhaseEngineDescriptorBuilderClass._PhaseEngineDescriptorBuilder._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PhaseEngineDescriptorBuilder. The class object is referenced through COM with CLSID {e8880ac5-5dfa-4933-bed4-3d2d4c2dd2f5}.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("E8880AC5-5DFA-4933-BED4-3D2D4C2DD2F5")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PhaseEngineDescriptorBuilderClass :
        IPhaseEngineDescriptorBuilder,
        PhaseEngineDescriptorBuilder
    {
        
        // -------------------------------
        // Methods and properties
        // -------------------------------
        
        // Interface: IPhaseEngineDescriptorBuilder
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPhaseEngineDescriptor Build([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPhaseEngine engine);
    }
}
