/*
 * Declares a COM vtable interface whose InjectFault takes a SimulatorFault and returns an
 * ISimulatorFaultTracker, marshaled as a typed interface pointer rather than a bare IUnknown.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C4AFA7C3-094F-4FE0-B9AC-E217B2E31E1E")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ISimulatorFaultInjection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISimulatorFaultTracker InjectFault([In] SimulatorFault fault);
    }
}
