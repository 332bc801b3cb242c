/*
 * Maps a creatable COM class, identified by its GUID, onto a managed type. Its single Build method
 * passes an IPhaseEngine interface pointer to the COM object and returns the descriptor interface
 * that the object produces.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("DFFC4E29-5C05-49D4-B41B-2C093BB6BCE5")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PhaseEngineDescriptorBuilderDummyClass : IPhaseEngineDescriptorBuilder, PhaseEngineDescriptorBuilderDummy
    {
        
        // Method 'Build'
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPhaseEngineDescriptor Build([MarshalAs(UnmanagedType.Interface), In()] IPhaseEngine engine);
    }
}
