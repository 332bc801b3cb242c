/*
 * Imports a COM interface with the single query GetPresentCapsule. It returns the same
 * enCapsulePresence enum that ICapsuleEvents reports on change, so a caller can read the current
 * value once and then follow the updates.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("4C382F91-2DD4-4F18-8009-46E25814831B")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface ICapsule {
    
        // Methods
        [return: ComAliasName("IomSampleLoaderRCW.enCapsulePresence")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        enCapsulePresence GetPresentCapsule();
    }
}
