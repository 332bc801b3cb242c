/*
 * Declares a COM vtable interface with a read-only Progress value and a Store call; a failing
 * HRESULT from either surfaces as a managed exception.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("19E6973F-9A52-497B-AC1D-2E9DF6324100")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IReferenceAcquisitionTracker
    {
        [DispId(0x6001_0000)]
        double Progress { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Store();
    }
}
