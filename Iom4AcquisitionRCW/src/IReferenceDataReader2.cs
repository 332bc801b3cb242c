/*
 * Declares a versioned COM reader interface. SupportedVersions lists the version numbers, the
 * DataDimensions indexer gives the dimensions for one version, and StartReadReferenceData starts a
 * read for a version and returns a bare IUnknown.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("65005D2E-1D92-4EC7-B8C8-651DD4D69462")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IReferenceDataReader2
    {
        [DispId(0x6001_0000)]
        int[] SupportedVersions { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_INT)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// In C# this is read as reader[version]; IndexerName only sets the property name,
        /// DataDimensions, that other languages and metadata see.
        /// </summary>
        [IndexerName("DataDimensions")]
        [DispId(0x6001_0001)]
        int[] this[[In] int requestedVersion] { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_INT)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object StartReadReferenceData([In] int requestedVersion);
    }
}
