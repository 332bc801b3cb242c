/*
 * Declares a COM vtable interface that gives the device with shutter control as a bare IUnknown
 * and the optics shutter settings as an OpticsShutterControlSettings value.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("75524219-B625-40FA-AF9B-03CDE37C26EE")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IShutterAssignmentInformation
    {
        [DispId(0x6001_0000)]
        object DeviceWithShutterControl { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)] get; }

        [DispId(0x6001_0001)]
        OpticsShutterControlSettings OpticsDetails { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
