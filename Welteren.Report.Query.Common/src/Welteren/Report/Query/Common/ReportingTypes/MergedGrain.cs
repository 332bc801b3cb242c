/*
 * Holds the in-memory model for a per-particle mineral report: grains with area, perimeter and
 * mineral, merged grains that fuse grains under one reporting group, and a particle view that
 * totals merged grains per group. A grain's free-surface length is built from its associations
 * with the background neighbour. Merged grains sum their grains on each read. ReportingParticle
 * groups its merged grains by reporting-group id once, in its constructor, and answers per-group
 * totals and ratios from that summary. Strongly typed ids name grains, particles, minerals and
 * list entries, and the containers start empty for callers to fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.Report.Query.Common.ReportingTypes
{
   /// <summary>
   /// Fuses grains of one reporting group into one measured unit; every total below is recomputed
   /// from Grains on each read, so grains added later are reflected at once.
   /// </summary>
   public class MergedGrain : IMergedGrain
    {
        public ISecondaryListEntry ReportingGroupInfo { get; }

        public Dictionary<GrainId, IClassificationGrain> Grains { get; } = new Dictionary<GrainId, IClassificationGrain>();

        /// <summary>
        /// Length of boundary between the fused grains, kept so it can be taken off the summed
        /// grain perimeters.
        /// </summary>
        private LengthMicrons _internalSharedPerimeterMicrons = LengthMicrons.Create(0d);
        public MergedGrain(ISecondaryListEntry reportingGroupInfo)
        {
            ReportingGroupInfo = reportingGroupInfo;
        }

        public AreaMicronsSquared Area => Grains.Values.Select(g => g.Area).Sum();
        public LengthMicrons FreeSurfacePerimeter => Grains.Values.Select(g => g.FreeSurfacePerimeter).Sum();
        public WeightGrams Weight => Grains.Values.Select(g => g.GetWeight()).Sum();

        /// <summary>
        /// Sums each grain's full Perimeter and subtracts the recorded shared length, so boundaries
        /// between fused grains do not count as outline; e.g. perimeters 10 and 12 with 4 recorded
        /// as shared give 18.
        /// </summary>
        public LengthMicrons MergedPerimeter => Grains.Values.Select(g => g.Perimeter).Sum() - _internalSharedPerimeterMicrons;

        /// <summary>
        /// Callers report each shared boundary here as grains are fused; MergedPerimeter reads the
        /// result.
        /// </summary>
        public void AddSharedPerimeterBetweenFusedGrains(LengthMicrons microns)
        {
            _internalSharedPerimeterMicrons.Add(microns);
        }

        public override string ToString()
        {
            return $"[{ReportingGroupInfo.Id}]-{ReportingGroupInfo.Name} {Grains.Count} grains, {Area}, {Weight}, {MergedPerimeter} perimeter ({FreeSurfacePerimeter} external perimeter)";
        }
    }

    /// <summary>
    /// Per-particle report view whose summary is built once in the constructor from the merged
    /// grains passed in.
    /// </summary>
    public class ReportingParticle : IReportingParticle
    {
        public IReadOnlyList<IMergedGrain> MergedGrains { get; }
        public IParticleInfo SourceParticle { get; }

        /// <summary>
        /// Totals keyed by reporting-group id; merged grains of the same group share one entry.
        /// </summary>
        private readonly Dictionary<SecondaryListEntryId, MineralTotals> particleAggregateSummary = new Dictionary<SecondaryListEntryId, MineralTotals>();

        public ReportingParticle(IParticleInfo particle, IReadOnlyList<IMergedGrain> mergedGrains)
        {
            this.SourceParticle = particle;
            MergedGrains = mergedGrains;
            CalculateReportData();
        }

        /// <summary>
        /// Groups with no merged grain in this particle yield zero instead of a missing-key error.
        /// </summary>
        private T GetTotalValueImplOrZero<T>(SecondaryListEntryId reportingGroupId, Func<MineralTotals, T> extractor) where T : StronglyTypedDouble<T>, new()
        {
            if (this.particleAggregateSummary.TryGetValue(reportingGroupId, out var particleStats))
            {
                return extractor(particleStats);
            }

            return StronglyTypedDouble<T>.Zero();
        }

        /// <summary>
        /// Adds one extracted value per reporting group, so each total covers only area, weight or
        /// perimeter that was assigned to a group.
        /// </summary>
        private T GetPropertySum<T>(Func<MineralTotals, T> extractor) where T : StronglyTypedDouble<T>, new()
        {
            return this.particleAggregateSummary.Select(p => extractor(p.Value)).Sum();
        }

        public AreaMicronsSquared TotalAreaFromGrains => this.GetPropertySum(o => o.AreaMicronsSquared);

        /// <summary>
        /// This is the sum of free-surface perimeters, because the per-group perimeter slot is
        /// filled from FreeSurfacePerimeter and not from MergedPerimeter.
        /// </summary>
        public LengthMicrons TotalPerimeterFromGrains => this.GetPropertySum(o => o.ParticlePerimeterMicrons);

        public WeightGrams TotalWeightFromGrains => this.GetPropertySum(o => o.Weight);

        public WeightGrams ParticleWeight => SourceParticle.Weight;

        public Densitygcm3 ParticleDensity => SourceParticle.Density;
        /// <summary>
        /// Builds a new dictionary on every read, so changes to the returned copy do not touch the
        /// summary.
        /// </summary>
        public IReadOnlyDictionary<SecondaryListEntryId, WeightGrams> MineralWeight => particleAggregateSummary.ToDictionary(o => o.Key, o => o.Value.Weight);

        public IReadOnlyDictionary<SecondaryListEntryId, AreaMicronsSquared> MineralArea => particleAggregateSummary.ToDictionary(o => o.Key, o => o.Value.AreaMicronsSquared);

        public IReadOnlyCollection<SecondaryListEntryId> MineralsWithinParticleIds => particleAggregateSummary.Keys;

        public ParticleId Id => SourceParticle.Id;

        /// <summary>
        /// Counts merged grains, not the individual grains inside them.
        /// </summary>
        public int TotalGrains => MergedGrains.Count;

        /// <summary>
        /// Divides the group's free-surface length by the free-surface total of all groups; e.g. 30
        /// out of 120 passes 0.25 to Percentage.Create.
        /// </summary>
        public Percentage GetPercentageOfPerimeterForReportingGroup(SecondaryListEntryId reportingGroupId)
        {
            var particleMeasure = this.GetTotalValueImplOrZero(reportingGroupId, o => o.ParticlePerimeterMicrons);
            var particlePerimeter = TotalPerimeterFromGrains;
            var totalParticlePerimeter = this.SourceParticle.PerimeterLength;
            return Percentage.Create(particleMeasure.Value / particlePerimeter.Value);
        }

        /// <summary>
        /// Divides the group's area by the summed area of all groups; e.g. 50 out of 200 passes
        /// 0.25 to Percentage.Create.
        /// </summary>
        public Percentage GetAreaPercentageForReportingGroup(SecondaryListEntryId reportingGroupId)
        {
            var particleMeasure = GetAreaForReportingGroup(reportingGroupId);
            AreaMicronsSquared totalParticleArea = this.SourceParticle.AreaMicronsSquaredIncludingInternalVoids;
            AreaMicronsSquared particleArea = TotalAreaFromGrains;
            return Percentage.Create(particleMeasure.Value / particleArea.Value);
        }

        public AreaMicronsSquared GetAreaForReportingGroup(SecondaryListEntryId reportingGroupId)
        {
            return this.GetTotalValueImplOrZero(reportingGroupId, o => o.AreaMicronsSquared);
        }

        public WeightGrams GetMineralWeightForReportingGroup(SecondaryListEntryId reportingGroupId)
        {
            return this.GetTotalValueImplOrZero(reportingGroupId, o => o.Weight);
        }

        /// <summary>
        /// Fills the summary from MergedGrains; it must run against an empty dictionary, so a
        /// second run would add every grain twice.
        /// </summary>
        private void CalculateReportData()
        {
            // The constructor calls this once on a fresh dictionary, so a non-empty summary here
            // means totals were already built.
            if (this.particleAggregateSummary.Any())
            {
                throw new Exception();
            }

            foreach (var mergedGrain in MergedGrains)
            {
                var crId = mergedGrain.ReportingGroupInfo.Id;

                // The first merged grain of a group creates its entry, and later ones of the same
                // group add to it.
                if (!this.particleAggregateSummary.TryGetValue(crId, out var stats))
                {
                    this.particleAggregateSummary[crId] = stats = new MineralTotals();
                }

                stats.AddToTotal(mergedGrain);
            }

        }

        /// <summary>
        /// Running totals for one reporting group within one particle, starting at zero.
        /// </summary>
        private class MineralTotals
        {
            internal LengthMicrons ParticlePerimeterMicrons = LengthMicrons.Zero();
            internal AreaMicronsSquared AreaMicronsSquared = AreaMicronsSquared.Zero();
            internal WeightGrams Weight = WeightGrams.Zero();

            public override string ToString()
            {
                return $"{AreaMicronsSquared}, {Weight}, {ParticlePerimeterMicrons}";
            }

            /// <summary>
            /// Folds one merged grain into the group; the perimeter slot takes the free-surface
            /// length, so internal and neighbour boundaries stay out.
            /// </summary>
            public void AddToTotal(IMergedGrain mergedGrain)
            {
                this.AreaMicronsSquared.Add(mergedGrain.Area);
                this.ParticlePerimeterMicrons.Add(mergedGrain.FreeSurfacePerimeter);
                Weight.Add(mergedGrain.Weight);
            }
        }
    }
    public class GrainAssociationInfo : IGrainAssociationInfo
    {
        public GrainId NeighbouringId { get; }

        public LengthMicrons SharedPerimeter { get; }

        public GrainAssociationInfo(GrainId grainInfoId, LengthMicrons sharedLength)
        {
            this.NeighbouringId = grainInfoId;
            this.SharedPerimeter = sharedLength;
        }
    }
    /// <summary>
    /// A single classified grain; its free-surface length starts at zero and grows only through
    /// background associations.
    /// </summary>
    public sealed class GrainInfo : IClassificationGrain
    {
        private readonly List<IGrainAssociationInfo> grainAssociations;
        public GrainId Id { get; }
        public IReportingMineral MineralInfo { get; }
        public AreaMicronsSquared Area { get; }
        public LengthMicrons Perimeter { get; }
        public LengthMicrons FreeSurfacePerimeter { get; private set; } = LengthMicrons.Zero();

        public GrainInfo(GrainId id, IReportingMineral mineralInfo, AreaMicronsSquared grainArea, LengthMicrons perimeterLength)
        {
            this.Id = id;
            this.MineralInfo = mineralInfo;
            this.Area = grainArea;
            this.Perimeter = perimeterLength;
            this.grainAssociations = new List<IGrainAssociationInfo>();
        }

        public override string ToString()
        {
            return $"[{Id}]-{this.MineralInfo.Name}({this.MineralInfo.Id}) {Area}, {this.GetWeight()} ({this.Perimeter} external perimeter)";
        }

        public IReadOnlyList<IGrainAssociationInfo> GrainAssociations => grainAssociations;

        /// <summary>
        /// Every association is recorded, and those whose neighbour is the background also add
        /// their length to FreeSurfacePerimeter; e.g. background edges of 5 and 3 give 8. Adding
        /// the same association twice counts its length twice.
        /// </summary>
        public void AddGrainAssociations(IGrainAssociationInfo grainAssociationInfo)
        {
            if (grainAssociationInfo.NeighbouringId == GrainId.BackgroundId)
            {
                this.FreeSurfacePerimeter += grainAssociationInfo.SharedPerimeter;
            }

            grainAssociations.Add(grainAssociationInfo);
        }
    }

    public class GrainId : StronglyTypedGuid<GrainId>
    {
        public GrainId()
        {
        }

        /// <summary>
        /// Neighbour id that marks an edge facing the background rather than another grain.
        /// </summary>
        public static GrainId BackgroundId { get; } = GrainId.Create(Grain.BackgroundGrainId);
    }

    public static class ClassificationGrainExtensions
    {
        /// <summary>
        /// Weight is not stored; it is computed on each call as the grain's area times its
        /// mineral's density.
        /// </summary>
        public static WeightGrams GetWeight(this IClassificationGrain grain)
        {
            return grain.Area * grain.MineralInfo.Density;
        }
    }

    public sealed class CompositionalRangeId : StronglyTypedGuid<CompositionalRangeId>
    {
        public CompositionalRangeId()
        {
        }

        /// <summary>
        /// Fixed ids for the unclassified and porosity ranges, built once when the class is first
        /// used.
        /// </summary>
        public static readonly CompositionalRangeId UnclassifiedId = CompositionalRangeId.Create(SolidSolutionCompositionalRangeId.Unclassified.CompositionalRange.Id);
        public static readonly CompositionalRangeId PorosityId = CompositionalRangeId.Create(BusinessConstants.Porosity_CompositionalRangeId);
    }

    public class ParticleId : StronglyTypedGuid<ParticleId>
    {
        public ParticleId()
        {
        }
        public static ParticleId BackgroundId { get; } = ParticleId.Create(Particle.BackgroundParticleId);
    }

    public static class ParticleInfoExtensions
    {
        /// <summary>
        /// Collects the mineral id of each grain in the particle, and the HashSet collapses repeats
        /// using the id type's equality.
        /// </summary>
        public static ISet<CompositionalRangeId> UniqueMineralsWithinParticle(this IParticleInfo particle)
        {
            return new HashSet<CompositionalRangeId>(particle.Grains.Values.Select(g => g.MineralInfo.Id));
        }
    }
    public sealed class SecondaryListEntryId : StronglyTypedGuid<SecondaryListEntryId>
    {
        public SecondaryListEntryId()
        {
        }
    }
    public sealed class SecondaryListId : StronglyTypedGuid<SecondaryListId>
    {
        /// <summary>
        /// Both defaults are rebuilt on every read; the ungrouped list uses the empty Guid as id
        /// and "None" as name.
        /// </summary>
        public static SecondaryListId DefaultIdForUngroupedSecondaryList => SecondaryListId.Create(Guid.Empty);

        public static string DefaultNameForUngroupedSecondaryList => "None";
        public SecondaryListId()
        {
        }
    }

    public class MineralInfo : IReportingMineral
    {
        public CompositionalRangeId Id { get; }
        public string Name { get; }
        public Densitygcm3 Density { get; }

        public MineralInfo(CompositionalRangeId mineralId, string name, Densitygcm3 density)
        {
            this.Id = mineralId;
            this.Name = name;
            Density = density;
        }

        public override string ToString()
        {
            return $"{Name} ({Density})";
        }

    }
    /// <summary>
    /// This class is meant to be used during a *single* report calculation only, everytime a report is performed
    /// this should be instantiated.
    /// </summary>
    public sealed class ParticleInfo : IParticleInfo
    {
        /// <summary>
        /// Density and Weight are stored as given and are not derived from the grains;
        /// ReportingParticle passes them through unchanged.
        /// </summary>
        public ParticleId Id { get; }

        public LengthMicrons PerimeterLength { get; }

        public AreaMicronsSquared AreaMicronsSquaredIncludingInternalVoids { get; }

        public Densitygcm3 Density { get; }
        public WeightGrams Weight { get; }

        /// <summary>
        /// Starts empty; callers add the particle's grains after construction.
        /// </summary>
        public Dictionary<GrainId, IClassificationGrain> Grains { get; }

        public ParticleInfo(ParticleId id, AreaMicronsSquared totalArea, LengthMicrons perimeterLength, Densitygcm3 density, WeightGrams weight)
        {
            this.Id = id;
            this.AreaMicronsSquaredIncludingInternalVoids = totalArea;
            this.PerimeterLength = perimeterLength;
            Density = density;
            Weight = weight;
            Grains = new Dictionary<GrainId, IClassificationGrain>();
        }

        public override string ToString()
        {
            return $"{Id}, {Grains.Count} grains, {AreaMicronsSquaredIncludingInternalVoids}, {Weight}, ({Density})";
        }
    }
    public class SecondaryListEntry : ISecondaryListEntry
    {
        public SecondaryListEntryId Id { get; }

        public string Name { get; }
        /// <summary>
        /// Starts empty and maps each mineral range id to the mineral that belongs to this entry.
        /// </summary>
        public Dictionary<CompositionalRangeId, IReportingMineral> CompositionalRangesInEntry { get; }

        public SecondaryListEntry(SecondaryListEntryId id, string displayName)
        {
            this.Id = id;
            this.Name = displayName;
            this.CompositionalRangesInEntry = new Dictionary<CompositionalRangeId, IReportingMineral>();
        }

        public override string ToString()
        {
            return $"SecondaryListEntry {Name} - {Id}, {CompositionalRangesInEntry.Count} minerals";
        }
    }

    public class SecondaryList : ISecondaryList
    {
        public SecondaryListId Id { get; }

        public string Name { get; }
        /// <summary>
        /// Starts empty and maps each entry id to its entry; the ToString count reads from this
        /// map.
        /// </summary>
        public Dictionary<SecondaryListEntryId, ISecondaryListEntry> ReportingGroups { get; }
        public SecondaryList(SecondaryListId id, string name)
        {
            this.Id = id;
            this.Name = name;
            this.ReportingGroups = new Dictionary<SecondaryListEntryId, ISecondaryListEntry>();
        }

        public override string ToString()
        {
            return $"SecondaryList-{Name}({Id}) : {ReportingGroups.Count} entries";
        }

    }
}
