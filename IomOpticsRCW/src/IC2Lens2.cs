/*
 * Declares a second C2 lens interface, with its own Guid, that matches IC2Lens member for member
 * except that Alignments is returned untyped.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("52B5B626-31E5-4E0E-9CD5-9FF88AE9B179")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface IC2Lens2 : ILens
    {
        
        [DispId(0x60010000)]
        [ComAliasName("IomOpticsRCW.enLens")]
        enLens Id
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomOpticsRCW.enLens")]
            get;
        }
        
        [DispId(0x60010001)]
        double OutputValue
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Alignments comes back as a raw IUnknown pointer typed as object, so callers cast it to
        /// the alignments interface they expect, and the runtime asks the native object for that
        /// interface during the cast.
        /// </summary>
        [DispId(0x60020000)]
        object Alignments
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
    }
}
