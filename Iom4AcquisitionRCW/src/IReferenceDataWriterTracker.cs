/*
 * Declares a COM vtable interface with one call, WaitForCompleted; a failing HRESULT from it
 * surfaces as a managed exception.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("4FF15105-3737-4D62-A6F3-FF02494633C1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IReferenceDataWriterTracker
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForCompleted();
    }
}
