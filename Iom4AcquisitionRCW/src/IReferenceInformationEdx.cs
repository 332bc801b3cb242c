/*
 * Declares a COM vtable interface with one read-only double, ReferenceDatasetShapingTime; a
 * failing HRESULT from its getter surfaces as a managed exception.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("10BF4275-AB4B-433D-A4CC-C1C973ED7E5C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IReferenceInformationEdx
    {
        [DispId(0x6001_0000)]
        double ReferenceDatasetShapingTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
