/*
 * Declares a COM vtable interface with one call, Invalidate; a failing HRESULT from it is thrown
 * as a managed exception rather than returned.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("7E87FBD2-B0A3-44E7-B72F-85C56D07F9BA")]
    [ComImport]
    public interface IReferenceDataInvalidation
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Invalidate();
    }
}
