/*
 * Declares a COM event interface with two boolean notifications. Both use PreserveSig with a void
 * return, so a failing HRESULT is not converted into an exception, and the member order sets the
 * vtable slots.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("56A2FEAA-3E80-4F91-A12C-051458E7BCC2")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IShutterAssignmentOverrideEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ForceSoftwareShutterControlChanged([In] bool isActive);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void IgnoreFluscreenStateChanged([In] bool isActive);
    }
}
