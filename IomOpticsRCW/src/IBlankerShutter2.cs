/*
 * Declares a COM vtable interface with one read/write bool, SoftwareShutterControlOnly, whose
 * getter and setter take two slots; IBlankerShutterEvents declares a callback named for changes to
 * it.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("B4B4120D-10C9-44DC-B1C9-535F10FCA3C3")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBlankerShutter2
    {
        
        [DispId(0x60010000)]
        bool SoftwareShutterControlOnly
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
