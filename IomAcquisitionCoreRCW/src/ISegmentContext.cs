/*
 * Declares a COM interface, identified by its GUID, whose only member is a read-only property
 * returning an ISegment.
 */
namespace IomAcquisitionCoreRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("09318BC5-54EE-4BC8-82A4-962B54E196CD"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface ISegmentContext
    {
        [DispId(0x60010000)]
        ISegment Segment
        {
            // Marshaled as an interface pointer, so the caller gets a runtime callable wrapper
            // over the native object.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
