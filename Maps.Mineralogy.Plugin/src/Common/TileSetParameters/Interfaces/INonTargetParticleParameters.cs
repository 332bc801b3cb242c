/*
 * Describes the non-target particle settings of a tile set: scanning strategy, minimum grain size,
 * edge skipping, X-ray spacing and EDS dwell time. It extends INotifyPropertyChanged, so views can
 * observe changes, and CopyFrom takes another instance to copy from.
 */
using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces
{
    public interface INonTargetParticleParameters : INotifyPropertyChanged
    {
        ScanningStrategy ScanningStrategy { get; set; }
        double MinimumGrainSizeInUm { get; set; }

        bool SkipEdgeParticles { get; set; }
        double XRaySpacingInUm { get; set; }
        double EDSDwellInMs { get; set; }

        void CopyFrom(INonTargetParticleParameters otherParameters);
    }
}
