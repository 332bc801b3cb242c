/*
 * Defines the contracts and result holders for secondary liberation and locking reports, and a
 * base for the factories that build them. A factory receives the whole particle population once.
 * Its helper turns one particle's per-mineral weight into a share of that mineral's population
 * total, and a static lookup picks the area or perimeter percentage for each report type.
 * Liberation results are histograms per entry per report type, and locking results are
 * LockingDetailEntry maps per report type.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.Histograms;
using Welteren.Report.Query.Common.GroupFilteringHelpers;
using Welteren.Report.Query.Common.ReportingTypes;

namespace Rendario.Applications.SelveLix.Report.Query.Common.Calculations
{
	public interface ISecondaryLiberationReport : ISecondaryReport
	{
		/// <summary>
		/// Liberation by report type. Type is related to liberation for that specific reporting measurement type
		/// such as area, or perimeter.
		/// </summary>
		IReadOnlyDictionary<LiberationReportType, IReadOnlyDictionary<SecondaryListEntryId, HistogramNonLinear>> Results { get; }


		/// <summary>
		/// Histogram to use to fill in for empty results. This keeps the x-axis the same for all mineral histograms if one has samples out of that range.
		/// </summary>
		HistogramNonLinear EmptyLiberationHistogram { get; }
	}

	public interface ISecondaryLockingReport : ISecondaryReport
	{
		IReadOnlyDictionary<LiberationReportType, ISecondaryLockingReportType> Results { get; }
		Percentage LockingPercentThreshold { get; }
	}

	public interface ISecondaryLockingReportType
	{
		IReadOnlyDictionary<SecondaryListEntryId, LockingDetailEntry> Summary { get; }
		IReadOnlyDictionary<SecondaryListEntryId, Dictionary<SecondaryListEntryId, LockingDetailEntry>> LockingAssociationByMineral { get; }
	}

	public interface ISecondaryReport
	{
		ISecondaryParticles SourceData { get; }
	}

	public enum LockingLiberationCategory
	{
		/// <summary>
		/// Members start at 1, so this enum's default value 0 is not a named category.
		/// </summary>
		Liberated = 1,
		BinaryLocked = 2,
		TernaryLocked = 3,
		ComplexLocked = 4,
	}

    public abstract class LiberationBaseFactory
    {
        protected readonly ISecondaryParticles _allParticles;
        protected int _particlesProcessedForReport;

        protected LiberationBaseFactory(ISecondaryParticles particles)
        {
            _allParticles = particles;
        }

        /// <summary>
        /// For each mineral id, divides the particle's weight of that mineral by the population's
        /// total weight of it. Example: 2 g in the particle against 8 g in the population gives a
        /// ratio of 0.25, which is passed to Percentage.Create. A repeated id overwrites its
        /// earlier entry, and an empty sequence yields an empty dictionary.
        /// </summary>
        protected Dictionary<SecondaryListEntryId, Percentage> ComputeMineralProportionsInParticleRelativeToPopulation(
            IReportingParticle particle,
            IEnumerable<SecondaryListEntryId> mineralsInParticle)
        {
            var results = new Dictionary<SecondaryListEntryId, Percentage>();
            foreach (var mineralId in mineralsInParticle)
            {
                var particleGrainWeightVector = particle.GetMineralWeightForReportingGroup(mineralId);

                var totalGrainWeightVector = _allParticles.TotalWeightByMineral[mineralId];
                // When the population weight is zero, the weight ratio would have a zero divisor.
                // Both numerator and denominator then switch to areas, wrapped in WeightGrams only
                // so the same variables can be reused.
                if (totalGrainWeightVector == WeightGrams.Zero())
                {
                    particleGrainWeightVector = WeightGrams.Create(particle.GetAreaForReportingGroup(mineralId).Value);
                    totalGrainWeightVector = WeightGrams.Create(_allParticles.TotalAreaByMineral[mineralId].Value);
                }

                // Use a ratio relative to the data set so that for sample 1 we can understand
                // how much a mineral is represented in the de-liberation for that sample entirely.
                // The total weighting of liberation by mineral, adds up to 100%.
                var particleMineralProportion =
                    Percentage.Create(particleGrainWeightVector.Value / totalGrainWeightVector.Value);
                results[mineralId] = particleMineralProportion;
            }

            return results;
        }

        /// <summary>
        /// Static and shared by every factory. Subclasses index it by report type to get the
        /// particle method for an entry's share: area percentage for Area, perimeter percentage for
        /// Perimeter.
        /// </summary>
        protected static readonly IReadOnlyDictionary<LiberationReportType, Func<IReportingParticle, SecondaryListEntryId, Percentage>> ParticleLiberationFunctorLookup =
            new Dictionary<LiberationReportType, Func<IReportingParticle, SecondaryListEntryId, Percentage>>()
            {
                {LiberationReportType.Area, (particle, id) => particle.GetAreaPercentageForReportingGroup(id)},
                {LiberationReportType.Perimeter, (particle, id) => particle.GetPercentageOfPerimeterForReportingGroup(id)}
            };
    }

	/// <summary>
	/// Immutable once built, and the internal constructor limits creation to this assembly.
	/// </summary>
	public class SecondaryLiberationReport : ISecondaryLiberationReport
	{
		internal SecondaryLiberationReport(ISecondaryParticles sourceData,
			IReadOnlyDictionary<LiberationReportType, IReadOnlyDictionary<SecondaryListEntryId, HistogramNonLinear>> results,
			HistogramNonLinear emptyLiberationHistogram,
			ICollection<ParticleId> particlesProcessed)
		{
			SourceData = sourceData;
			Results = results;
			EmptyLiberationHistogram = emptyLiberationHistogram;
			ProcessedParticles = particlesProcessed;
		}


		public ISecondaryParticles SourceData { get; }
		public IReadOnlyDictionary<LiberationReportType, IReadOnlyDictionary<SecondaryListEntryId, HistogramNonLinear>> Results { get; }
		public HistogramNonLinear EmptyLiberationHistogram { get; }
		public ICollection<ParticleId> ProcessedParticles { get; }
	}

	/// <summary>
	/// Filled through settable properties. ProcessedParticles is not part of
	/// ISecondaryLockingReport, so it is reachable only through this class.
	/// </summary>
	public class SecondaryLockingReport : ISecondaryLockingReport
	{
		public ISecondaryParticles SourceData { get; set; }
		public IReadOnlyDictionary<LiberationReportType, ISecondaryLockingReportType> Results { get; set; }
		public Percentage LockingPercentThreshold { get; set; }
		public List<ParticleId> ProcessedParticles { get; set; }
	}
}
