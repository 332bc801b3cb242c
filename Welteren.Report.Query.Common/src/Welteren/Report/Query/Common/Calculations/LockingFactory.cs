/*
 * Builds a mineral locking report from the particle set held by the base factory, once for each
 * liberation report type. CalculateLocking first runs a parallel pass over a slice of particles.
 * That pass adds each particle's per-mineral weight share into shared, pre-seeded summary objects
 * under the mineral's locking category, and keeps every particle's constituents. The detail pass
 * then indexes those constituents by mineral and category. For each target mineral and category,
 * it splits the target's summed percentage among the other minerals found in the same particles,
 * in proportion to their weight. Finally, minerals whose summary percentages are all zero are
 * dropped from the summary and both parts are packaged per report type.
 */
using Rendario.Applications.SelveLix.Report.Query.Common.Calculations;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Query.Common.GroupFilteringHelpers;
using Welteren.Report.Query.Common.ReportingTypes;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.MathHelpers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Welteren.Report.Query.Common.Calculations
{
    /// <summary>
    /// Set LockingThreshold and Threads before calling CalculateLocking, because both are read
    /// during the parallel pass.
    /// </summary>
    public class LockingFactory : LiberationBaseFactory
    {
        /// <summary>
        /// Handed to every ParticleConstituents built in the summary pass, so it decides each
        /// particle's locking status for each mineral.
        /// </summary>
        public Percentage     LockingThreshold { get; set; } = Percentage.Create(0.9);
        /// <summary>
        /// Caps the degree of parallelism of the particle loop; it defaults to the number of
        /// logical processors.
        /// </summary>
        public int            Threads          { get; set; } = Environment.ProcessorCount;



        public LockingFactory(ISecondaryParticles particles) : base(particles)
        {
            
        }

        /// <summary>
        /// particlesToSkip and maxParticles pick a contiguous slice with Skip/Take. For example,
        /// skip 100 with max 50 processes the 101st to 150th particles in enumeration order. The
        /// three steps must run in this order: the detail pass reads the constituents kept by the
        /// summary pass, and the final step needs both results.
        /// </summary>
        public SecondaryLockingReport CalculateLocking(int particlesToSkip=0, int maxParticles=int.MaxValue)
        {
            // processedParticles receives the distinct ids that were actually visited, so a caller
            // can page through the set.
            var summaryLockingReport = ComputeLockingSummary(particlesToSkip, maxParticles, out var processedParticles);
            var detailedLockingReport = ComputeParticleDetailReport(summaryLockingReport);
            var reported = RemoveUnreportedMineralsFromSummary(summaryLockingReport, detailedLockingReport);
            var result = new SecondaryLockingReport
            {
                SourceData              = _allParticles,
                Results                 = reported,
                LockingPercentThreshold = LockingThreshold,
                ProcessedParticles      = processedParticles,
            };
            return result;
        }

        /// <summary>
        /// Summary is keyed by report type and then mineral id. LockingParticles keeps one
        /// constituents object per processed particle, at the same index as in the sliced particle
        /// array.
        /// </summary>
        internal struct LockingReportSummary
        {
            public Dictionary<LiberationReportType, Dictionary<SecondaryListEntryId, ReportSummaryBreakdown>> Summary;
            public Dictionary<LiberationReportType, ParticleConstituents[]>                                    LockingParticles { get; set; }
        }

        /// <summary>
        /// Holds one target mineral together with the per-associated-mineral locking entries
        /// computed for it.
        /// </summary>
        internal struct MineralLockingDetails
        {
            public SecondaryListEntryId                                  TargetMineralId;
            public Dictionary<SecondaryListEntryId, LockingDetailEntry> AssociatedLocking;
        }

        /// <summary>
        /// Every summary entry is created before the loop starts. As a result, the parallel body
        /// only reads the outer dictionaries and never adds keys to them. Only the per-entry
        /// ConcurrentDictionary and the Interlocked counter are changed concurrently.
        /// </summary>
        LockingReportSummary ComputeLockingSummary(int particlesToSkip, int maxParticles, out List<ParticleId> processedParticles)
        {
            // Used as a thread-safe set; the bool value carries no meaning and duplicate ids
            // collapse into one key.
            var particleIdStore     = new ConcurrentDictionary<ParticleId, bool>();
            var mineralIds          = _allParticles.SecondaryList.ReportingGroups.Keys;
            var lockingSummary      = CreateLockingSummary(mineralIds);
            // Materialising the slice fixes the index i to one particle, which keeps the locking
            // arrays aligned with it.
            var particles           = _allParticles.Particles.Skip(particlesToSkip).Take(maxParticles).ToArray();

            // Arrays are sized to the slice and each iteration writes only its own slot i, so the
            // writes need no locking. The loop indexes this dictionary with every
            // LiberationReportType value, so these keys have to cover all of them.
            var locking = new Dictionary<LiberationReportType, ParticleConstituents[]>
            {
                { LiberationReportType.Area,      new ParticleConstituents[particles.Length] },
                { LiberationReportType.Perimeter, new ParticleConstituents[particles.Length] }
            };
            _particlesProcessedForReport = 0;
            Parallel.For
            (0, particles.Length, new ParallelOptions { MaxDegreeOfParallelism = Threads }, (int i, ParallelLoopState loopState) =>
            {
                var photo = particles[i];
                particleIdStore.AddOrUpdate(photo.Id, true, (junk1, junk2) => true);
                foreach (var liberationReportType in EnumExtensions.GetValues<LiberationReportType>())
                {
                    // Each report type supplies its own liberation functor, so one particle yields
                    // a separate constituents object per type.
                    var liberationFunctor = ParticleLiberationFunctorLookup[liberationReportType];
                    var constituents = new ParticleConstituents(LockingThreshold, photo, liberationFunctor);
                    // Shares are computed relative to the whole population and then added into the
                    // shared summary under each mineral's locking status.
                    var mineralContribution = ComputeMineralProportionsInParticleRelativeToPopulation(constituents.Source, constituents.AllMineralsInParticle);
                    StoreParticleContributionToLockingSummary(lockingSummary, liberationReportType, constituents, mineralContribution);
                    locking[liberationReportType][i] = constituents;
                }
            });
            // Dictionary key order is not particle order, so the list holds the right ids but not
            // in a defined sequence.
            processedParticles = particleIdStore.Keys.ToList() ;
            return new LockingReportSummary
            {
                Summary          = lockingSummary,
                LockingParticles = locking,
            };
        }

        /// <summary>
        /// Only the summary half is filtered; the per-mineral association details are passed
        /// through unchanged.
        /// </summary>
        static Dictionary<LiberationReportType, ISecondaryLockingReportType> RemoveUnreportedMineralsFromSummary(LockingReportSummary summaryLockingReport, Dictionary<LiberationReportType, List<MineralLockingDetails>> detailedLockingReport)
        {
            var modifiedResult = new Dictionary<LiberationReportType, ISecondaryLockingReportType>();
            foreach (var t in EnumExtensions.GetValues<LiberationReportType>())
            {
                var r1 = summaryLockingReport.Summary[t];
                var r2 = detailedLockingReport[t];
                modifiedResult[t] = new SecondaryLockingReportType
                {
                    Summary                  = RemoveEmptyResults(r1),
                    LockingAssociationByMineral = StoreDetails(r2),
                };
            }

            return modifiedResult;
        }

        /// <summary>
        /// A later entry with the same target would overwrite an earlier one.
        /// ComputeDetailedLockingReport emits one entry per summary key, so no overwrite occurs
        /// with its output.
        /// </summary>
        static IReadOnlyDictionary<SecondaryListEntryId, Dictionary<SecondaryListEntryId, LockingDetailEntry>> StoreDetails(List<MineralLockingDetails> details)
        {
            var dict = new Dictionary<SecondaryListEntryId, Dictionary<SecondaryListEntryId, LockingDetailEntry>>();
            foreach (var x in details)
            {
                var targetId = x.TargetMineralId;
                dict[targetId] = x.AssociatedLocking;
            }

            return dict;
        }

        /// <summary>
        /// The constituent lookup is rebuilt for each report type from that type's own constituents
        /// array, so area and perimeter details never mix.
        /// </summary>
        Dictionary<LiberationReportType, List<MineralLockingDetails>> ComputeParticleDetailReport(LockingReportSummary summaryLockingReport)
        {
            var detailedReport = new Dictionary<LiberationReportType, List<MineralLockingDetails>>();
            foreach (var x in EnumExtensions.GetValues<LiberationReportType>())
            {
                var particleConstituentLookup = BuildCompositionalLookup(summaryLockingReport.LockingParticles[x]);
                var lockingSummaryReport      = summaryLockingReport.Summary[x];
                var lockingEntries            = ComputeDetailedLockingReport(lockingSummaryReport, particleConstituentLookup);
                detailedReport[x] = lockingEntries;
            }
            return detailedReport;
        }

        /// <summary>
        /// Every mineral in the summary is visited, including those with zero percentages. For each
        /// locking category, the target's summed percentage is split among its associated minerals.
        /// The per-category results are then folded into one entry per associated mineral.
        /// </summary>
        List<MineralLockingDetails>                            ComputeDetailedLockingReport        (Dictionary<SecondaryListEntryId, ReportSummaryBreakdown>              lockingSummaryReport,            Dictionary<Tuple<SecondaryListEntryId, LockingLiberationCategory>, List<ParticleConstituents>> particleConstituentLookup)
        {
            var detailReportSummary = new List<MineralLockingDetails>();
            foreach (var mineralId in lockingSummaryReport.Keys)
            {
                var accumulation =  new Dictionary<SecondaryListEntryId, MineralDetailedLockingBreakdown>();
               
                foreach (var reportingClass in EnumExtensions.GetValues<LockingLiberationCategory>())
                {
                    var detailedLockingReport      = lockingSummaryReport[mineralId];
                    var targetMineralWeightPercent = detailedLockingReport.MineralLockingPercentages[reportingClass];
                    var percentageMineralAssociatedWith = ComputeMineralWeightPercentAssociatedWith(mineralId, reportingClass, targetMineralWeightPercent, particleConstituentLookup);
                    foreach (var entry in percentageMineralAssociatedWith)
                    {
                        var associatedMineralId = entry.AssociatedMineral;
                        var percentAssociated   = entry.WeightPercentage;
                        var particles           = entry.ParticleCount;
                        // Breakdowns are created lazily, the first time an associated mineral
                        // appears in any category. Categories in which it never appears keep the
                        // zero count and zero percent seeded by the constructor.
                        if (!accumulation.TryGetValue(associatedMineralId, out var x))
                        {
                            x                               = new MineralDetailedLockingBreakdown(mineralId, associatedMineralId);
                            accumulation[associatedMineralId] = x;
                        }

                        // Plain assignment is enough here: a single category yields at most one
                        // entry per associated mineral, because those entries come from dictionary
                        // keys. Since the value is a class, setting its properties updates the
                        // object stored in LockingDetails.
                        var details = x.LockingDetails[reportingClass];
                        details.ParticleCount = particles;
                        details.WeightPercent = percentAssociated;
                    }
                }
                var element = new MineralLockingDetails
                {
                    TargetMineralId  = mineralId,
                    AssociatedLocking = new Dictionary<SecondaryListEntryId, LockingDetailEntry>()
                };

                foreach (var kvp in accumulation)
                {
                    var associatedMineralId    = kvp.Key;
                    var value                  = kvp.Value;
                    // The total is the sum of the per-category particle counts of this associated
                    // mineral.
                    var total                  = value.TotalParticles;
                    var percentages            = value.LockingDetailReportSummary;
                    SecondaryParticlesExtensions.GetName(_allParticles, associatedMineralId);
                    var percentageEntryDetails = new LockingDetailEntry(associatedMineralId, percentages, total);
                    element.AssociatedLocking[kvp.Key] = percentageEntryDetails;
                }
                detailReportSummary.Add(element);
            }
            return detailReportSummary;
        }

        /// <summary>
        /// A particle is added to the list under each (constituent mineral, category) pair it has.
        /// The category comes from the locking status of the constituent type that the mineral is
        /// listed under.
        /// </summary>
        static Dictionary<Tuple<SecondaryListEntryId, LockingLiberationCategory>, List<ParticleConstituents>>  BuildCompositionalLookup(IEnumerable<ParticleConstituents>              particleCollection)
        {
            var constituentsByMineral = new Dictionary<Tuple<SecondaryListEntryId, LockingLiberationCategory>, List<ParticleConstituents>>();
            foreach (var particle in particleCollection)
            {
                foreach (var type in EnumExtensions.GetValues<ParticleConstituents.ConstituentType>())
                {
                    var status = particle.GetLockingStatusByConstituentType(type);
                    var constituents = particle.ConstituentsByCategory[type];
                    CreateParticleDataStructures(constituentsByMineral, particle, status, constituents);
                }
            }
            return constituentsByMineral;
        }
        
        static void CreateParticleDataStructures(Dictionary<Tuple<SecondaryListEntryId, LockingLiberationCategory>, List<ParticleConstituents>> destination, ParticleConstituents particle, LockingLiberationCategory particleCategory, IEnumerable<SecondaryListEntryId> constituents)
        {
            foreach (SecondaryListEntryId constituent in constituents)
            {
                // Tuple compares its items by value, so equal mineral ids with the same category
                // reach the same list.
                var search = Tuple.Create(constituent, particleCategory);
                if (!destination.TryGetValue(search, out var listRef))
                {
                    destination[search] = listRef = new List<ParticleConstituents>();
                }
                listRef.Add(particle);
            }
        }

        /// <summary>
        /// Carries one associated mineral's share of a target mineral's percentage within one
        /// category, plus the number of particle entries that contained it.
        /// </summary>
        internal class LockingDetailAssociatedMineralWeight
        {
            public SecondaryListEntryId MineralIdOfInterest;
            public SecondaryListEntryId AssociatedMineral;
            public Percentage           WeightPercentage;
            public long                 ParticleCount;
        }

        /// <summary>
        /// Worked example: the target's summed percentage for a category is 30%, and its particles
        /// in that category hold associate A with 2 g and associate B with 6 g. The total is 8 g,
        /// so A gets 2/8 × 30% = 7.5% and B gets 6/8 × 30% = 22.5%.
        /// </summary>
        static List<LockingDetailAssociatedMineralWeight> ComputeMineralWeightPercentAssociatedWith(SecondaryListEntryId mineralIdOfInterest, LockingLiberationCategory reportingClass, Percentage targetMineralWeightPercent, Dictionary<Tuple<SecondaryListEntryId, LockingLiberationCategory>, List<ParticleConstituents>> lockingParticles)
        {
            var mineralResult = new List<LockingDetailAssociatedMineralWeight>();
            // If no particle puts this mineral in this category, the result is empty, and
            // associated minerals keep their zero values for the category.
            if (!lockingParticles.TryGetValue(Tuple.Create(mineralIdOfInterest, reportingClass), out var particles))
            {
                return mineralResult; 
            }

            // A zero target percentage is replaced by one hundred percent. Shares are then plain
            // weight fractions: in the example above, A would get 25% and B 75%.
            if (targetMineralWeightPercent == Percentage.Zero())
            {
                targetMineralWeightPercent = Percentage.OneHundredPercent();
            }

            var constituentWeights = new Dictionary<SecondaryListEntryId, WeightGrams>();
            var gc = new Dictionary<SecondaryListEntryId, long>();
            foreach (var particleConstituents in particles)
            {
                var secListIds = particleConstituents.Source.MineralsWithinParticleIds;
                // The target is skipped so that it never appears as its own associate.
                foreach (var secListId in secListIds.Where(x => x != mineralIdOfInterest))
                {
                    var weightInParticle = particleConstituents.Source.GetMineralWeightForReportingGroup(secListId);
                    constituentWeights.AddToTotal(secListId,                                weightInParticle);
                    // Counts list entries, so a particle listed more than once under the same key
                    // is counted once per listing.
                    gc.IncrementTotal(secListId);
                }
            }
            // If every particle contains only the target, constituentWeights is empty and the loop
            // below adds nothing.
            var totalWeight = constituentWeights.Values.Sum();
            foreach (var kvp in constituentWeights)
            {
                var reportingId    = kvp.Key;
                var value          = kvp.Value;
                var weightFraction = Percentage.Create(DivisionHelper.DivideSafely(value.Value, totalWeight.Value)) * targetMineralWeightPercent;
                var particleCount  = gc[reportingId];
                var entry = new LockingDetailAssociatedMineralWeight
                {
                    MineralIdOfInterest = mineralIdOfInterest,
                    AssociatedMineral   = reportingId,
                    WeightPercentage    = weightFraction,
                    ParticleCount       = particleCount,
                };
                mineralResult.Add(entry);
            }

            return mineralResult;
        }

        /// <summary>
        /// The percentages are held in a ConcurrentDictionary because parallel particle iterations
        /// add into it at the same time.
        /// </summary>
        internal class ReportSummaryBreakdown
        {
            public ConcurrentDictionary<LockingLiberationCategory, Percentage> MineralLockingPercentages { get; set; } = new ConcurrentDictionary<LockingLiberationCategory, Percentage>();

            long _totalParticles;
            public long TotalParticles { get { return _totalParticles; } }

            /// <summary>
            /// This is called once per mineral contribution from the parallel loop. Interlocked
            /// keeps concurrent increments from being lost.
            /// </summary>
            public void AddParticle()
            {
                System.Threading.Interlocked.Increment(ref _totalParticles);
            }
        }

        /// <summary>
        /// Accumulates one (target, associated) pair across all locking categories before it is
        /// turned into a LockingDetailEntry.
        /// </summary>
        class MineralDetailedLockingBreakdown
        {
            public MineralDetailedLockingBreakdown(SecondaryListEntryId target, SecondaryListEntryId associated)
            {
                TargetMineralId     = target;
                AssociatedMineralId = associated;
                // Every category is seeded, so indexing LockingDetails by any category in
                // ComputeDetailedLockingReport always finds an entry.
                LockingDetails      = EnumExtensions.GetValues<LockingLiberationCategory>().ToDictionary(c => c, c => new _LiberationLockingDetailCategoryClass());
            }

            public SecondaryListEntryId                                TargetMineralId     { get; }
            public SecondaryListEntryId                                AssociatedMineralId { get; }
            public Dictionary<LockingLiberationCategory, _LiberationLockingDetailCategoryClass> LockingDetails      { get; }

            public long TotalParticles
            {
                get { return LockingDetails.Values.Select(o => o.ParticleCount).Sum(); }
            }

            /// <summary>
            /// Builds a fresh snapshot dictionary on each read, so later changes to LockingDetails
            /// do not reach a snapshot already taken.
            /// </summary>
            public Dictionary<LockingLiberationCategory, Percentage> LockingDetailReportSummary
            {
                get { return LockingDetails.ToDictionary(o => o.Key, o => o.Value.WeightPercent); }
            }
        }

        /// <summary>
        /// This is a mutable class and not a struct: values taken from LockingDetails are updated
        /// in place, which a struct copy would not do.
        /// </summary>
        class _LiberationLockingDetailCategoryClass
        {
            public long       ParticleCount { get; set; }
            public Percentage WeightPercent { get; set; } = StronglyTypedDouble<Percentage>.Zero();
        }


        /// <summary>
        /// A mineral is kept only when its category percentages do not sum to exactly zero.
        /// ToDictionary copies the concurrent map into a plain dictionary for the report.
        /// </summary>
        static Dictionary<SecondaryListEntryId, LockingDetailEntry> RemoveEmptyResults(IEnumerable<KeyValuePair<SecondaryListEntryId, ReportSummaryBreakdown>> lockingResult)
        {
            var lockingEntries = new Dictionary<SecondaryListEntryId, LockingDetailEntry>();
            foreach (var kvp in lockingResult)
            {
                var key   = kvp.Key;
                var value = kvp.Value;
                var total = value.TotalParticles;
                // Both sides are Percentage values, so the sum is compared with the typed zero
                // rather than with a raw double.
                if (value.MineralLockingPercentages.Values.Sum() != StronglyTypedDouble<Percentage>.Zero())
                {
                    var entry = new LockingDetailEntry
                                (
                                 key,
                                 value.MineralLockingPercentages.ToDictionary(x => x.Key, x => x.Value),
                                 total
                                );
                    lockingEntries[key] = entry;
                }
            }
            return lockingEntries;
        }

        /// <summary>
        /// Gives each report type an independent set of histograms, so area and perimeter
        /// contributions accumulate separately.
        /// </summary>
        static Dictionary<LiberationReportType, Dictionary<SecondaryListEntryId, ReportSummaryBreakdown>> CreateLockingSummary(IEnumerable<SecondaryListEntryId> secondaryListEntryIds)
        {
            var lockingHistograms = new Dictionary<LiberationReportType, Dictionary<SecondaryListEntryId, ReportSummaryBreakdown>>();
            foreach (var reportMode in EnumExtensions.GetValues<LiberationReportType>())
            {
                lockingHistograms[reportMode] = CreateLockingHistogramsByType(secondaryListEntryIds);
            }
            return lockingHistograms;
        }

        static Dictionary<SecondaryListEntryId, ReportSummaryBreakdown> CreateLockingHistogramsByType(IEnumerable<SecondaryListEntryId> secondaryListEntryIds)

        {
            var nag = new Dictionary<SecondaryListEntryId, ReportSummaryBreakdown>();
            foreach (var targetMinerals in secondaryListEntryIds)
            {
                nag[targetMinerals] = new ReportSummaryBreakdown();
                foreach (var possibleClassification in EnumExtensions.GetValues<LockingLiberationCategory>())
                {
                    // On a fresh dictionary, AddOrUpdate just inserts zero. The point is to seed
                    // every category, so that reading MineralLockingPercentages[category] in the
                    // detail pass never misses.
                    nag[targetMinerals].MineralLockingPercentages.AddOrUpdate(possibleClassification, StronglyTypedDouble<Percentage>.Zero(), (a, b) => StronglyTypedDouble<Percentage>.Zero());
                }
            }

            return nag;
        }

        /// <summary>
        /// This runs concurrently from the parallel loop and only reads the outer dictionaries. For
        /// example, two particles contributing 1.2% and 0.8% to the same mineral in the same
        /// category leave 2.0% there. The update delegate may be re-run under contention, which is
        /// harmless because it only adds.
        /// </summary>
        static void StoreParticleContributionToLockingSummary(Dictionary<LiberationReportType, Dictionary<SecondaryListEntryId, ReportSummaryBreakdown>> lockingSummary, LiberationReportType liberationType, ParticleConstituents particle, Dictionary<SecondaryListEntryId, Percentage> particleContribution)
        {
            foreach (var kvp in particleContribution)
            {
                var reportingId    = kvp.Key;
                var weightPercent  = kvp.Value;
                // The contribution is filed under this particle's locking status for the mineral,
                // so one mineral's total is split across categories by particle.
                var lockingStatus  = particle.GetLockingStatusBySecondaryListId(reportingId);
                var collection     = lockingSummary[liberationType][reportingId];
                collection.MineralLockingPercentages.AddOrUpdate(lockingStatus, weightPercent, (key, oldWeightPercent) => weightPercent + oldWeightPercent);
                // The counter is raised once per contributing mineral entry, so TotalParticles
                // counts the particles in which the mineral had a share.
                collection.AddParticle();
            }
        }
    }
}
