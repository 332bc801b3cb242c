/*
 * Merges a grain's input masklets into a single mask with global bounds.
 */
namespace ImageProcessing.GrainProcessing;
public interface IGrainMaskGenerator
{
    IMergedMask CreateMergedMask(IGrainPathInputData grainMasklets);
}
