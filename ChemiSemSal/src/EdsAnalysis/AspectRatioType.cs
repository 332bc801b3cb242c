/*
 * Aspect ratio categories, where zero marks an unsupported ratio.
 */
namespace ChemiSemSal.EdsAnalysis
{
    internal enum AspectRatioType
    {
        Unsupported = 0,
        Wide = 1,
        Legacy = 2,
    }
}
