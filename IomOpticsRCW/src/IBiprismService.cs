/*
 * Declares a COM vtable interface with two calls: Enable passes a single bool to the native
 * object, and Recover takes no arguments.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CDE601B4-FD08-4EEE-8D63-6CE25239C412")]
    public interface IBiprismService
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable([In] bool Enable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Recover();
    }
}
