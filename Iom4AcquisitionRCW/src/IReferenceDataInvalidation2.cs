/*
 * Declares a COM vtable interface whose StartInvalidate returns a bare IUnknown as object; the
 * caller casts it to the interface it needs, and that cast performs a QueryInterface.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0A801C4C-1C00-4BAE-A0C5-AD6C49B9EDF0")]
    [ComImport]
    public interface IReferenceDataInvalidation2
    {
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object StartInvalidate();
    }
}
