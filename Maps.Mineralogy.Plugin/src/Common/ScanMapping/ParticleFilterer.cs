/*
 * Sorts particles into the Target, NonTarget and Skip families. The constructor picks the filters
 * once from the tile set's BSE search setting and fetches the calibration curve at that moment.
 * FilterParticles then offers each particle to the Target filters first and the NonTarget filters
 * second, and files it as Skip if neither accepts it.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public class ParticleFilterer
    {
        /// <summary>
        /// Filter lists per family; a family with no entry matches nothing.
        /// </summary>
        private readonly Dictionary<ParticleFamily, List<IParticleFilter>> inclusionFilters;

        public ParticleFilterer(Guid tileSetId, IMineralogyTileSetParameters mineralogyTileSetParameters, IBseCalibrationService bseCalibrationService)
        {
            inclusionFilters = new Dictionary<ParticleFamily, List<IParticleFilter>>();

            var useBseSearchRange = mineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges;
            // With search ranges on, bright-phase particles become Target and every other particle
            // becomes NonTarget through the always-true filter. With them off, every particle
            // becomes Target and no NonTarget entry exists. Either way, the Skip family stays
            // empty with these filters.
            if (useBseSearchRange)
            {
                inclusionFilters.Add(ParticleFamily.Target, new List<IParticleFilter>
                {
                    new BrightPhaseFilter(mineralogyTileSetParameters.ProcessingParameters.BSESearchParameters, bseCalibrationService.GetLatestComputedCalibrationCurve(tileSetId))
                });

                var nonTargetFilters = new List<IParticleFilter>
                {
                    new AlwaysIncludedFilter()
                };
                inclusionFilters.Add(ParticleFamily.NonTarget, nonTargetFilters);
            }
            else
            {
                inclusionFilters.Add(ParticleFamily.Target, new List<IParticleFilter>
                {
                    new AlwaysIncludedFilter()
                });
            }
        }

        public FilteredParticles FilterParticles(IEnumerable<ParticleData> particles)
        {
            var filteredParticles = new FilteredParticles();

            foreach (var particle in particles)
            {
                // Target is tested first, so a particle that both families would accept is filed
                // only as Target.
                if (IsParticleInFilter(ParticleFamily.Target, particle))
                {
                    filteredParticles.Add(ParticleFamily.Target, particle);
                }
                else if (IsParticleInFilter(ParticleFamily.NonTarget, particle))
                {
                    filteredParticles.Add(ParticleFamily.NonTarget, particle);
                }
                else
                {
                    filteredParticles.Add(ParticleFamily.Skip, particle);
                }
            }

            return filteredParticles;
        }

        private bool IsParticleInFilter(ParticleFamily particleFamily, ParticleData particle)
        {
            // A particle matches a family when any one of that family's filters accepts it;
            // filters after the first acceptance are not called.
            if (inclusionFilters.ContainsKey(particleFamily))
            {
                foreach (var filter in inclusionFilters[particleFamily])
                {
                    if (filter.ShouldInclude(particle))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
