/*
 * Checks mineralogy tile-set parameters one at a time or all together. Each single check returns
 * whether the value is valid and passes back its message through an out string. The acquisition
 * threshold and filter sizes come with enabled flags, so a check sees whether the feature is
 * switched on. X-ray spacing is the only single check that also takes the tile layer.
 */
using System.Collections.Generic;
using Maps.Mineralogy.Plugin.Common.Enums;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation
{
    public interface IMineralogyTileSetParameterValidation
    {
        bool IsParticleAcquisitionThresholdValid(bool parictleAcquisitionThresholdEnabled, int particleAcquisitionThreshold, out string validationError);
        bool IsFilterSizeValid(SizeMetric selectedSizeMetric, bool IsFilterEnabled, double filterSize, out string validationError);
        bool AreFilterSizesValid(SizeMetric selectedSizeMetric, bool IsMinFilterSizeEnabled, bool IsMaxFilterSizeEnabled, double filterSizeMin, double filterSizeMax, out string validationError);
        bool IsXRaySpacingValid(ITileLayer tileLayer, double xRaySpacingInUm, out string validationError);
        bool IsEDSDwellTimeValid(double edsDwellTimeInMs, out string validationError);
        bool IsMinimumGrainSizeValid(double minimumGrainSizeInUm, out string validationError);
        bool AreAllParametersValid(ITileLayer tileLayer, IMineralogyTileSetParameters parameters, out string validationError);
        /// <summary>
        /// Where AreAllParametersValid yields a single message, this returns a list of messages.
        /// </summary>
        List<string> GetAllValidationErrorMessages(ITileLayer tileLayer, IMineralogyTileSetParameters parameters);
    }
}
