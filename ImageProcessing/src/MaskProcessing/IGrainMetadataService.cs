/*
 * Derives grain metadata from mask and BSE arrays using a BSE threshold.
 */
using System.Drawing;

namespace ImageProcessing.MaskProcessing;
public interface IGrainMetadataService
{
    GrainMetadata GetGrainMetadata(byte[,,] mask, byte[,,] bse, Size grainSize, double bseThreshold);
}
