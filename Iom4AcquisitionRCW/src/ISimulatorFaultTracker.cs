/*
 * Declares a COM vtable interface with one Dispose call; it does not derive from IDisposable, so a
 * using statement cannot call it.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("DDEA775E-D06C-4169-8A1F-1921141058A2")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ISimulatorFaultTracker
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Dispose();
    }
}
