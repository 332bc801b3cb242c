/*
 * Declares how fiducial and stitched-layer corner stage positions are read from an image layer,
 * without rotation.
 */
using Maps.Plugins.Interfaces;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IPositionsCalculator
    {
        IEnumerable<FiducialPosition> GetFiducialPositionsNoRotation(IImageLayer layer);

        IEnumerable<CornerStagePosition> GetStitchedLayerCornerStagePositionsNoRotation(IImageLayer layer);
    }
}
