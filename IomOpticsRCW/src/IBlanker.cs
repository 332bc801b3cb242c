/*
 * Declares a COM vtable interface to blank or unblank the beam and to read whether it is blanked;
 * the IsBeamBlanked getter comes first in the vtable.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport]
    [Guid("791FF03E-9A11-4E87-999E-6A9DC51E27EA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IBlanker
    {
        bool IsBeamBlanked { get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void BlankBeam();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnblankBeam();
    }
}
