/*
 * Builds per-mineral liberation histograms for a range of particles, one set for each liberation
 * report type, and packages them into a report. The bin count is set first (20 by default), and
 * its setter rebuilds the shared bin edges over the 0 to 1 range. The calculation resets state,
 * walks the particles in parallel and feeds each mineral's liberation into its histogram. It then
 * drops minerals whose histograms stayed empty and returns the histograms together with the ids of
 * the particles it processed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rendario.Applications.SelveLix.Report.Query.Common.Calculations;
using Welteren.BasicTypes.Histograms;
using Welteren.Report.Query.Common.GroupFilteringHelpers;
using Welteren.Report.Query.Common.ReportingTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Collections;

namespace Welteren.Report.Query.Common.Calculations
{
    public class LiberationFactory : LiberationBaseFactory
    {
        private const double minHistogramValue = 0;
        private const double maxHistogramValue = 1;

        private int _numHistogramBins;

        public int NumHistogramBins
        {
            get { return _numHistogramBins; }
            set
            {
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("Must be greater than 0");
                }

                _numHistogramBins = value;
                // The edges are rebuilt on every set, so HistogramBins always matches the current
                // count; histograms built earlier keep their old edges.
                HistogramBins = ArrayFactory.CreateBins(minHistogramValue, maxHistogramValue, _numHistogramBins, ArrayFactory.HistogramBinSpacing.Linear);
            }
        }

        /// <summary>
        /// This becomes ParallelOptions.MaxDegreeOfParallelism, so -1 means no limit and 0 or below
        /// -1 throws when the options are built.
        /// </summary>
        public int Threads { get; set; } = Environment.ProcessorCount;
        public IList<double> HistogramBins { get; private set; }

        public LiberationFactory(ISecondaryParticles particles) : base(particles)
        {
            NumHistogramBins = 20;
        }

        /// <summary>
        /// Skip and Take are applied to the particle sequence, so the defaults cover every
        /// particle.
        /// </summary>
        public SecondaryLiberationReport CalculateLiberation(int particlesToSkip = 0, int maxParticles = Int32.MaxValue)
        {
            var mineralIds = _allParticles.SecondaryList.ReportingGroups.Keys;

            var liberation =
                new Dictionary<LiberationReportType, Dictionary<SecondaryListEntryId, HistogramNonLinear>>
                {
                    [LiberationReportType.Area] = CreateLiberationHistograms(mineralIds, HistogramBins),
                    [LiberationReportType.Perimeter] = CreateLiberationHistograms(mineralIds, HistogramBins),
                };

            // Bin layout shared by every histogram, with no counts, built from the bins so that a
            // list with no reporting groups still gets one.
            var types = new HistogramNonLinear(HistogramBins.ToArray());

            // Used only as a concurrent set of particle ids; AddOrUpdate to true makes a repeated
            // id collapse into one entry.
            var processedParticles = new ConcurrentDictionary<ParticleId, bool>();

            _particlesProcessedForReport = 0;

            var options = new ParallelOptions() { MaxDegreeOfParallelism = Threads };

            Parallel.ForEach(_allParticles.Particles.Skip(particlesToSkip).Take(maxParticles), options, (reportingParticle, loopState) =>
            {
                processedParticles.AddOrUpdate(reportingParticle.Id, true, (junk1, junk2) => true);

                var mineralProportions =
                    ComputeMineralProportionsInParticleRelativeToPopulation(
                        reportingParticle, reportingParticle.MineralsWithinParticleIds);

                // The liberation dictionary holds only Area and Perimeter, so every value of this
                // enum must be one of those two and must have an entry in the functor lookup.
                foreach (var reportType in EnumExtensions.GetValues<LiberationReportType>())
                {
                    var calculator = ParticleLiberationFunctorLookup[reportType];
                    var results = liberation[reportType];

                    foreach (var item in mineralProportions)
                    {
                        var mineralId = item.Key;
                        var mineralPercent = item.Value;
                        var liberationPercent = calculator(reportingParticle, mineralId);
                        // The result lookup requires every mineral in the particle to be a
                        // reporting-group key, otherwise it throws. The liberation value is passed
                        // first and the mineral's population-relative proportion second.
                        results[mineralId].AddValue(liberationPercent.Value, mineralPercent.Value);
                    }
                }
            });

            // Minerals whose histograms stayed empty are dropped, whether they were never seen or
            // only added with zero proportion.
            foreach (var item in EnumExtensions.GetValues<LiberationReportType>())
            {
                RemoveEmptyResults(liberation[item]);
            }

            // Each inner dictionary is cast to a read-only view, not copied.
            var allResultsRemoved =
                liberation.ToDictionary(o => o.Key,
                    o => (IReadOnlyDictionary<SecondaryListEntryId, HistogramNonLinear>)o.Value);

            return new SecondaryLiberationReport(_allParticles, allResultsRemoved,
                types, processedParticles.Keys);
        }

        private Dictionary<SecondaryListEntryId, Dictionary<LockingLiberationCategory, Percentage>>
            RemoveEmptyResults(
                Dictionary<SecondaryListEntryId, ConcurrentDictionary<LockingLiberationCategory, Percentage>>
                    lockingResult)
        {
            return lockingResult
                .Where(o => o.Value.Values.Sum() > Percentage.Zero())
                .ToDictionary(o => o.Key, o => o.Value.ToDictionary(x => x.Key, x => x.Value));
        }

        /// <summary>
        /// Ids are gathered first and removed afterwards, so the dictionary is not modified while
        /// it is being enumerated.
        /// </summary>
        private static void
            RemoveEmptyResults(Dictionary<SecondaryListEntryId, HistogramNonLinear> liberationResult)
        {
            var idsToRemove = new HashSet<SecondaryListEntryId>();

            foreach (var item in liberationResult)
            {
                var percentSum = item.Value.Y.Sum();

                // An exact comparison with zero, so only a histogram whose counts sum to exactly
                // zero is removed.
                if (percentSum == 0)
                {
                    idsToRemove.Add(item.Key);
                }
            }

            idsToRemove.ForEach(id => liberationResult.Remove(id));
        }

        private static Dictionary<SecondaryListEntryId, HistogramNonLinear> CreateLiberationHistograms(
            IEnumerable<SecondaryListEntryId> secondaryListEntryIds, IList<double> histogramBins)
        {
            // One array is made and the same instance is handed to every histogram's constructor.
            double[] bins = histogramBins.ToArray();

            return secondaryListEntryIds.ToDictionary(id => id, id => new HistogramNonLinear(bins));
        }
    }
}
