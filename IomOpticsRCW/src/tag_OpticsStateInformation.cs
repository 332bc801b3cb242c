/*
 * Degradation state plus a reason; the reason crosses as a BSTR pointer after the 4-byte state, at
 * pointer alignment.
 */
namespace IomOpticsRCW {
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tag_OpticsStateInformation {
        [ComAliasName("IomOpticsRCW.enOpticsDegradationState")]
        public enOpticsDegradationState opticsState;
        [MarshalAs(UnmanagedType.BStr)]
        public string degradationReason;
    }
}
