/*
 * Declares a COM vtable interface that exposes two read-only objects, GunDeflectorBlanker and
 * GunHardwareBlanker.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("3F46DC9C-AA92-466B-94F2-A9A53E5818FA")]
    public interface IBlankerShutter3
    {
        
        /// <summary>
        /// Both come back as raw IUnknown pointers typed as object, so a caller casts each one to
        /// the interface it needs, and the cast fails if the native object lacks that interface.
        /// </summary>
        [DispId(0x60010000)]
        object GunDeflectorBlanker
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        
        [DispId(0x60010001)]
        object GunHardwareBlanker
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
    }
}
