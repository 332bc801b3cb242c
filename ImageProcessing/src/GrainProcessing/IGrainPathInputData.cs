/*
 * Input for grain path generation: the host particle's and grain's global bounds, plus sub-regions
 * that each hold a 3D mask array with its own global bounds.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ImageProcessing.GrainProcessing;
public interface IGrainPathInputData
{
    Rectangle HostParticleGlobalBounds { get; }
    Rectangle GrainGlobalBounds { get; }
    IEnumerable<GrainPathInputDataSubRegion> SubRegions { get; }
}

public interface IGrainPathInputDataSubRegion
{
    byte[,,] MaskData { get; }
    Rectangle GlobalBounds { get; }
}
