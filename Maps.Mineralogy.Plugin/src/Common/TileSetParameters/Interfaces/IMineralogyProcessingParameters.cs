using Maps.Mineralogy.Plugin.Common.Enums;
using System.Collections.Generic;
using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces
{
    /// <summary>
    /// Holds the recipe, scanning strategy, size filters and thresholds. The factory reads the
    /// recipe, the threshold, the strategy and the segmentation name.
    /// </summary>
    public interface IMineralogyProcessingParameters : INotifyPropertyChanged
    {
        IBSESearchParameters BSESearchParameters { get; }

        string NanominRecipe { get; set; }

        ScanningStrategy ScanningStrategy { get; set; }

        double MinimumGrainSizeInUm { get; set; }

        bool ParticleAcquisitionThresholdEnabled { get; set; }
        /// <summary>
        /// Takes effect only when ParticleAcquisitionThresholdEnabled is true.
        /// </summary>
        int ParticleAcquisitionThreshold { get; set; }

        /// <summary>
        /// The size measure used for particle sizes.
        /// </summary>
        SizeMetric SizeMetric { get; set; }

        /// <summary>
        /// If true, this will include all particles with sizes bigger than Min filter size
        /// </summary>
        bool IsMinFilterSizeEnabled { get; set; }
        /// <summary>
        /// Only particles bigger than this size will be included in the results.
        /// This filter happens after the particles measurements have been retrieved.
        /// It is applied on xrays that are scanned to mitigate the particle.
        /// </summary>
        double MinFilterSizeInUm { get; set; }

        /// <summary>
        /// If true, this will include all particles with sizes smaller than Max size
        /// </summary>
        bool IsMaxFilterSizeEnabled { get; set; }
        /// <summary>
        /// Only particles smaller than this size will be included in the results.
        /// This filter happens after the particles measurements have been retrieved.
        /// It is applied on xrays that are scanned to mitigate the particle.
        /// </summary>
        double MaxFilterSizeInUm { get; set; }

        IBSEThresholdValue BackgroundThreshold { get; }

        List<Element> RenderElements { get; set; }

        bool SkipEdgeParticles { get; set; }

        /// <summary>
        /// This name selects the segmentation settings when a processor is created.
        /// </summary>
        string SegmentationSettingsName { get; set; }

        void CopyFrom(IMineralogyProcessingParameters otherParameters);
    }
}
