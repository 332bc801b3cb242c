/*
 * Lists three alignment index kinds, implicitly numbered 0, 1 and 2.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum TofAlignmentIndexTypeOM
    {
        enTofAlignmentBeam,
        enTofAlignmentScanType,
        enTofAlignmentOpticsIndex
    }
}
