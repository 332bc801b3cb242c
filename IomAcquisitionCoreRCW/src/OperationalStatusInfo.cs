/*
 * Sequential struct with 8-byte packing, so its field order and padding match the native layout
 * when marshaled.
 */
namespace IomAcquisitionCoreRCW
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct OperationalStatusInfo
    {
        public short operational;
        public int notOperationalCauseID;
        [MarshalAs(UnmanagedType.BStr)]
        public string notOperationalCauseDescription;
    }
}
