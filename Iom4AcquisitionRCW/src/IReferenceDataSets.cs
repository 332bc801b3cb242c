/*
 * Declares a COM vtable interface keyed by an integer type. The RequiresReferenceData indexer
 * reports a flag for each type, and ReferenceDataSets returns that type's sets as an array of
 * IUnknown objects.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("F0138532-B805-465F-8E30-3B90BE49611F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IReferenceDataSets
    {
        [IndexerName("RequiresReferenceData")]
        [DispId(0x6001_0000)]
        bool this[[In] int type] { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object[] ReferenceDataSets([In] int type);
    }
}
