/*
 * Connects import data to three layer data caches, one for each level of a batch: root groups,
 * position groups and individual annotation layers. The Get and GetOrCreate methods hand straight
 * through to the matching cache. The two SetUp methods copy fields from imported parameters into
 * target objects, which callers usually take from those caches. The target is changed in place,
 * and TomographyConverter turns positions, modes and area kinds into the target's types.
 */
using System.Linq;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
    public class TomographyDataService : ITomographyDataService
    {
        /// <summary>
        /// Each cache holds the parameters for one level of the batch hierarchy; this class stores
        /// the caches and keeps no other state.
        /// </summary>
        public TomographyDataService(
            ILayerDataCache<BatchPositionAreaParameters> positionDataCache,
            ILayerDataCache<BatchPositionGroupParameters> groupDataCache,
            ILayerDataCache<BatchPositionRootParameters> rootDataCache)
        {
            this.positionDataCache = positionDataCache;
            this.groupDataCache = groupDataCache;
            this.rootDataCache = rootDataCache;
        }

        /// <summary>
        /// Reads the entry without creating one; what comes back for an unknown group depends on
        /// the cache.
        /// </summary>
        public BatchPositionRootParameters GetRootParameters(ILayerGroup rootGroup)
        {
            return rootDataCache.GetParameters(rootGroup);
        }

        public BatchPositionRootParameters GetOrCreateRootParameters(ILayerGroup rootGroup)
        {
            return rootDataCache.GetOrCreateParameters(rootGroup);
        }

        public BatchPositionGroupParameters GetParameters(ILayerGroup positionGroup)
        {
            return groupDataCache.GetParameters(positionGroup);
        }

        public BatchPositionGroupParameters GetOrCreateParameters(ILayerGroup positionGroup)
        {
            return groupDataCache.GetOrCreateParameters(positionGroup);
        }

        public BatchPositionAreaParameters GetParameters(IAnnotationLayer positionLayer)
        {
            return positionDataCache.GetParameters(positionLayer);
        }

        public BatchPositionAreaParameters GetOrCreateParameters(IAnnotationLayer positionLayer)
        {
            return positionDataCache.GetOrCreateParameters(positionLayer);
        }

        /// <summary>
        /// Fields are written in order, so if ConvertInstrumentMode throws, the earlier fields have
        /// already been changed on the target.
        /// </summary>
        public void SetUpBatchPositionGroupParameters(
            BatchPositionParameters sourceParameters,
            BatchPositionGroupParameters targetParameters)
        {
            targetParameters.Name = sourceParameters.Name;
            targetParameters.Comment = sourceParameters.Comment;
            targetParameters.Defocus = sourceParameters.Defocus;
            // StagePositionA is passed as the tilt angle in degrees and is stored in radians.
            targetParameters.StagePosition =
                TomographyConverter.ConvertPosition(
                    sourceParameters.StagePositionX,
                    sourceParameters.StagePositionY,
                    sourceParameters.StagePositionZ,
                    sourceParameters.StagePositionA);
            targetParameters.BatchPositionStatus = sourceParameters.BatchPositionStatus;
            targetParameters.InstrumentMode = TomographyConverter.ConvertInstrumentMode(sourceParameters.OperatingMode);
            targetParameters.LowDoseEnabled = sourceParameters.LowDoseEnabled;
            targetParameters.UsePhasePlate = sourceParameters.UsePhasePlate;
            targetParameters.OverviewImageName = sourceParameters.OverviewImageName;

            // A null list makes the null-conditional comparison false, so the defocus range is
            // skipped just as it is for an empty list.
            if (sourceParameters.AdditionalExposureTemplateAreas?.Count > 0)
            {
                // Areas with no defocus are left out, and the main defocus goes first. Example:
                // main -2 with additional -3 and -2 gives [-2, -3, -2]; there are two distinct
                // values, so min is -3 and max is -2.
                var defoci = sourceParameters.AdditionalExposureTemplateAreas
                    .Where(x => x.Defocus.HasValue)
                    .Select(x => x.Defocus.Value).ToList();
                defoci.Insert(0, sourceParameters.Defocus);

                // When every value is equal, for example [-2, -2], the range fields are not
                // written and keep any values they already had.
                if (defoci.Distinct().Count() > 1)
                {
                    targetParameters.DefocusRangeMin = defoci.Min();
                    targetParameters.DefocusRangeMax = defoci.Max();
                }
            }
        }

        public void SetUpBatchPositionAreaParameters(
            ITemplateAreaParameters sourceParameters,
            BatchPositionAreaParameters targetParameters)
        {
            // If either coordinate is missing, the target is left completely untouched, including
            // its area type and defocus.
            if (sourceParameters.PositionX == null || sourceParameters.PositionY == null) return;

            // Only X and Y are given, so Z and the tilt angle of the relative position stay null.
            targetParameters.RelativePosition = TomographyConverter.ConvertPosition(
                sourceParameters.PositionX.Value,
                sourceParameters.PositionY.Value);
            targetParameters.TemplateAreaType = TomographyConverter.ConvertAreaType(sourceParameters.TemplateAreaType);
            // Only exposure areas carry a defocus; for other area types, the target's Defocus
            // keeps its earlier value.
            if (sourceParameters is ExposureTemplateAreaParameters exposureTemplateAreaParameters)
            {
                targetParameters.Defocus = exposureTemplateAreaParameters.Defocus;
            }
        }


        private readonly ILayerDataCache<BatchPositionAreaParameters> positionDataCache;
        private readonly ILayerDataCache<BatchPositionGroupParameters> groupDataCache;
        private readonly ILayerDataCache<BatchPositionRootParameters> rootDataCache;
    }
}
