/*
 * Declares a COM vtable interface whose ReadData returns a BSTR; the interop marshaler copies it
 * into a managed string and then frees the native BSTR.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("2600F204-654C-4A9D-98E1-F77AFDB0DB3C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IReferenceDataReader
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string ReadData();
    }
}
