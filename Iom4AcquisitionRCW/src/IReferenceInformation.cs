/*
 * Declares a COM vtable interface that describes one reference entry: an integer type, a BSTR
 * description, an availability flag, a timestamp, and the reference data as a bare IUnknown.
 */
namespace Iom4AcquisitionRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("F0095A61-F69C-4A1F-80BB-6AB6328305B0")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IReferenceInformation
    {
        [DispId(0x6001_0000)]
        int type { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6001_0001)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x6001_0002)]
        bool IsAvailable { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// A DateTime in a COM signature marshals as an OLE Automation DATE value.
        /// </summary>
        [DispId(0x6001_0003)]
        DateTime TimeStamp { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6001_0004)]
        object ReferenceData { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}
