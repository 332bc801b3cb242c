/*
 * Declares a COM event interface with one notification, ReferenceInformationChanged; PreserveSig
 * with a void return means a failing HRESULT is not turned into an exception.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("2688EF01-C728-489C-82E5-D426C86CB28C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface IReferenceInformationEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ReferenceInformationChanged();
    }
}
