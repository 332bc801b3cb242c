/*
 * Declares a COM vtable interface for a C2 lens, extending ILens with its enLens identifier, a
 * read/write double output value and a typed IC2LensAlignments object.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// FNonExtensible records that the interface adds no members at run time; ComAliasName keeps
    /// the enLens alias visible to tools that read the metadata.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    [Guid("1DC98FF7-C3E6-44B0-A578-DCA943B59206")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IC2Lens : ILens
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
        
        [DispId(0x60020000)]
        IC2LensAlignments Alignments
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
