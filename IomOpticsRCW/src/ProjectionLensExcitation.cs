/*
 * Lens id plus excitation; Pack 8 pads the 4-byte id so the double sits at offset 8, 16 bytes in
 * all.
 */
namespace IomOpticsRCW {
    using System.Runtime.InteropServices;

    [Guid("E53E45B3-0F47-46B6-9586-901D55E8A16C"), StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct ProjectionLensExcitation {
        [ComAliasName("IomOpticsRCW.enLens")]
        public enLens Id;
        public double lensExc;
    }
}
