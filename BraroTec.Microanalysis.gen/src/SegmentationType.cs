/*
 * Lists the segmentation kinds, numbered by position: Regular 0, Slico 1, Hfs 2.
 */
namespace BraroTec.Microanalysis.gen
{
    public enum SegmentationType
    {
        Regular,
        Slico,
        Hfs
    }
}
