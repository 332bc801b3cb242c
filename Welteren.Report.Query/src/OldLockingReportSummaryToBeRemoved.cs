using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Collections;

namespace Welteren.Report.Query
{
    [Obsolete]
    public class OldLockingReportSummaryToBeRemoved
    {
        // Internal Implementation

        #region Properties
        public Dictionary<Guid, OldObsoleteParticleLocking> Particles { get; } = new Dictionary<Guid, OldObsoleteParticleLocking>();
        public Dictionary<Guid, MineralReference> MineralData { get; } = new Dictionary<Guid, MineralReference>();
        #endregion

        public class MineralReference
        {
            public string Name { get; internal set; }
        }

        /// <summary>
        /// Computes mineral weight percents for a given mineral and liberation state.
        /// </summary>
        /// <param name="compositionalRangeIdOfInterest"></param>
        /// <param name="liberationClass"></param>
        /// <param name="targetMineralWeightPercent">Sum of all mineral weight percents.</param>
        /// <returns></returns>
        public Dictionary<Guid, double> ComputeMineralWeightPercentAssociatedWith(Guid compositionalRangeIdOfInterest, OldObsoleteParticleLocking.LockingLiberation liberationClass, double targetMineralWeightPercent)
        {
            // A zero or negative target falls back to 1, so the result comes out as fractions
            // summing to 1 instead of all zeros.
            if (targetMineralWeightPercent <= 0)
            {
                targetMineralWeightPercent = 1;
            }

            var associatedMineralWeightPercent = new Dictionary<Guid, double>();
            // Takes only particles that contain the mineral of interest and are in the given
            // locking class, and collects the other minerals they hold.
            var kvps = from p in ParticlesContainingMinerals(compositionalRangeIdOfInterest)
                where p.Status == liberationClass
                from mineral in p.MineralValue.Where(mineralId => mineralId.Key != compositionalRangeIdOfInterest)
                select mineral;

            // Sums each associated mineral's weight across particles; AddToTotal is assumed to
            // accumulate per key.
            kvps.ForEach(mineral => associatedMineralWeightPercent.AddToTotal(mineral.Key, mineral.Value));

            var totalMineralWeight = associatedMineralWeightPercent.Sum(m => m.Value);
            // Scales each share so the shares add up to the target. Example: weights 3 and 1 with
            // a target of 40 give 30 and 10. If nothing is associated the result is empty; if the
            // weights sum to 0 each value divides by zero.
            return associatedMineralWeightPercent.ToDictionary(m => m.Key, m => m.Value / totalMineralWeight * targetMineralWeightPercent);
        }

        /// <summary>
        ///     Adds a partial locking result to the report.
        ///     The purpose of this method in summarizing whole particle locking is to incorporate the results of
        ///     multiple partial particles.
        /// </summary>
        /// <param name="singlePartialParticleLockingResult">Result object containing summarized locking data on an individual particle.</param>
        /// <returns>The updated locking.</returns>
        internal OldObsoleteParticleLocking AddPartialParticleLiberationToReport(OldObsoleteParticleLocking singlePartialParticleLockingResult)
        {
            // The first partial result for a particle is stored as is and becomes the running
            // result for later partials.
            if (!Particles.TryGetValue(singlePartialParticleLockingResult.ParticleId, out var existingParticleLocking))
            {
                Particles[singlePartialParticleLockingResult.ParticleId] = singlePartialParticleLockingResult;
                return singlePartialParticleLockingResult;
            }

            // Merges later partials, summing the weight of a mineral already present on the
            // particle. The merged result can move the particle into a different
            // locking class.
            singlePartialParticleLockingResult.MineralValue.ToList().ForEach(
                kvp => { existingParticleLocking.MineralValue.AddToTotal(kvp.Key, kvp.Value); });
            return existingParticleLocking;
        }

        /// <summary>
        /// The first name registered for a mineral id wins; later calls with the same id are
        /// ignored.
        /// </summary>
        internal void AddMineralReference(Guid mineralIdBeingAdded, string mineralName)
        {
            if (!MineralData.ContainsKey(mineralIdBeingAdded))
            {
                MineralData[mineralIdBeingAdded] = new MineralReference {Name = mineralName};
            }
        }

        // Public Interface
        public IEnumerable<Guid> AllMinerals => Particles.Values.SelectMany(p => p.MineralValue.Keys).Distinct();

        /// <summary>
        ///     Computes mineral weight for a mineral composition range across all particles.
        /// </summary>
        /// <param name="compositionalRangeId">The mineral containing the mineral weight for which to compute.</param>
        /// <returns>Total mineral weight</returns>
        public double GetTotalMineralWeight(Guid compositionalRangeId) =>
            Particles.Sum(p => p.Value.MineralValue.TryGetValue(compositionalRangeId, out var massForMineral) ? massForMineral : 0.0);

        /// <summary>
        /// Returns the weight fraction of the mineral found in each locking class, taken over
        /// particles that contain it. Example: 8 liberated plus 2 binary out of 10 gives 0.8 and
        /// 0.2. If the total is 0, each entry becomes NaN.
        /// </summary>
        public Dictionary<OldObsoleteParticleLocking.LockingLiberation, double> GetMineralLockingWeightPercentByLiberationClass(Guid compositionalRangeIdOfInterest)
        {
            var particlesOfInterest = ParticlesContainingMinerals(compositionalRangeIdOfInterest).ToList();

            // Compute Mineral Totals
            var totalMineralWeight = TotalParticleWeight(particlesOfInterest, compositionalRangeIdOfInterest);

            // Pull Looking By Liberation State
            return EnumExtensions.GetValues<OldObsoleteParticleLocking.LockingLiberation>().ToDictionary(e => e,
                e => GetLiberationClassWeight(compositionalRangeIdOfInterest, particlesOfInterest, e) / totalMineralWeight);
        }

        // Instance Implementation
        private IEnumerable<OldObsoleteParticleLocking> ParticlesContainingMinerals(Guid compositionalRangeIdOfInterest) =>
            Particles.Values.Where(p => p.MineralValue.ContainsKey(compositionalRangeIdOfInterest));

        /// <summary>
        /// The mineral's weight summed over only the particles in one locking class.
        /// </summary>
        private static double GetLiberationClassWeight(Guid compositionalRangeIdOfInterest, IEnumerable<OldObsoleteParticleLocking> particlesOfInterest, OldObsoleteParticleLocking.LockingLiberation liberationClass) =>
            TotalParticleWeight(particlesOfInterest.Where(p => p.Status == liberationClass), compositionalRangeIdOfInterest);

        /// <summary>
        /// Adds the given mineral's weight across the particles; a particle without the mineral
        /// adds 0.
        /// </summary>
        private static double TotalParticleWeight(IEnumerable<OldObsoleteParticleLocking> particles, Guid compositionalRangeIdOfInterest) =>
            particles.Sum(p => p.MineralValue.Where(kvp => kvp.Key == compositionalRangeIdOfInterest).Sum(o => o.Value));
    }
}
