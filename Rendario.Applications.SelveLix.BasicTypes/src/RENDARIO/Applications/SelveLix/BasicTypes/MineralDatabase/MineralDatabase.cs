/*
 * Builds and holds an in-memory mineral classification model. It covers minerals keyed by id, the
 * variations that point at them, solid solutions grouping end-member minerals, and the
 * compositional ranges defined inside each solid solution. ReInitialise builds the lookups in a
 * fixed order, because later builders read earlier results such as MineralsBySolidSolutionName and
 * UnclassifiedDensity. Enabled state is stored as a flag on each compositional range, and the set
 * of enabled solid solutions is derived from those flags and rebuilt whenever they change. For a
 * measured composition of mineral variations, the code finds the enabled solid solutions it
 * covers, prunes overlapping ones, splits shared end members and reports each solid solution's
 * share. UpdateColoursAndProperties later refreshes colours, densities and properties on the
 * existing entries without rebuilding any lookup.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using JetBrains.Annotations;
using Welteren.BasicTypes.Extensions;
using Welteren.Utils.Common.ColorHelpers;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.QSUtils;
using Color = System.Drawing.Color;
using CommonColor = Welteren.Utils.Common.ColorHelpers.Color;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    /// <summary>
    /// Public lookups have private setters and are reassigned only in ReInitialise;
    /// UpdateColoursAndProperties, UpdateElementAssay and SetEnabledCompositionalRanges change the
    /// objects those lookups hold rather than the lookups themselves.
    /// </summary>
    public class MineralDatabase : IMineralDatabase
    {
        /// <summary>
        /// All the solid solution entries
        /// </summary>
        private List<SolidSolutionEntry> _solidSolutions;

        /// <summary>
        /// All the solid solution entries, sorted by end member mineral Id
        /// </summary>
        private Dictionary<MineralId, List<SolidSolutionEntry>> _solidSolutionEntriesByMineralId;

        /// <summary>
        /// The max custom property values
        /// </summary>
        public Dictionary<string, double> MaxCustomPropertyValues { get; private set; }

        /// <summary>
        /// Built in ReInitialise from every definition passed in, not from the deduplicated
        /// SolidSolutionCompositionalRanges, so two definitions for one solid solution both
        /// contribute ranges; when two ranges produce the same id, the one built later replaces the
        /// earlier.
        /// </summary>
        public IReadOnlyDictionary<SolidSolutionCompositionalRangeId, CompositionalRangeEntry> CompositionalRangesById { get; private set; }

        /// <summary>
        /// Holds one definition per solid solution name; when the input repeats a name,
        /// ConstructSolidSolutionStuff keeps the definition with the most mineral vertices.
        /// </summary>
        public IDictionary<SolidSolutionName, SolidSolutionCompositionalRangeDefinition> SolidSolutionCompositionalRanges { get; private set; }

        /// <summary>
        /// For each solid solution, one range id per compositional range in definition order; every
        /// enable/disable operation walks this lookup, so ranges missing from it can never be
        /// toggled.
        /// </summary>
        public IDictionary<SolidSolutionName, List<SolidSolutionCompositionalRangeId>> SolidSolutionCompositionalRangeIds { get; private set; }

        /// <summary>All the solid solutions that are enabled at the moment</summary>
        private HashSet<SolidSolutionEntry> _enabledSolidSolutions = new HashSet<SolidSolutionEntry>();

        /// <summary>
        /// Each instance gets its own Guid here; ReInitialise does not touch Id, so reloading keeps
        /// the identity.
        /// </summary>
        [Obsolete]
        public MineralDatabase(
            [NotNull] IReadOnlyList<ISolidSolution> solidSolutions,
            [NotNull] IReadOnlyList<SolidSolutionCompositionalRangeDefinition> solidSolutionCompositionalRanges,
            [NotNull] IReadOnlyList<MineralDatabaseVariation> variations,
            [NotNull] Dictionary<string, double> maxCustomPropertyValues,
            Color unclassifiedColour,
            double unclassifiedDensity,
            MineralId unknownMineral,
            [NotNull] SolidSolutionCompositionalRangeDefinition background,
            RecipeId recipeId,
            [NotNull] IReadOnlyList<CompositionalRangeAssay> compositionalRangeAssays,
            [NotNull] IReadOnlyList<SumSpectrumMetadata> sumSpectraMetadata)
        {
            Id = Guid.NewGuid();
            ReInitialise(solidSolutions, solidSolutionCompositionalRanges, variations, maxCustomPropertyValues, unclassifiedColour, unclassifiedDensity, unknownMineral, background, recipeId, compositionalRangeAssays, sumSpectraMetadata);
        }
        /// <summary>
        /// Produces an empty database: no variations, so IsLoaded is false, and the unclassified
        /// mineral gets RGB (255, 192, 0) and density 1.0; ReInitialise runs over empty inputs and
        /// leaves only the Unclassified key in MineralsBySolidSolutionName.
        /// </summary>
        public MineralDatabase()
            : this(
                new List<ISolidSolution>(),
                new List<SolidSolutionCompositionalRangeDefinition>(),
                new List<MineralDatabaseVariation>(),
                new Dictionary<string, double>(),
                Color.FromArgb(255, 192, 0),
                1.0,
                MineralId.Unclassified,
                new SolidSolutionCompositionalRangeDefinition(),
                RecipeId.EmptyRecipeId,
                new List<CompositionalRangeAssay>(),
                new List<SumSpectrumMetadata>())
        {
        }

        /// <summary>
        /// Sets every known range's Enabled flag to whether it appears in compositionalRanges, so
        /// ranges left out are switched off, and ids in the list that match no known range have no
        /// effect; the enabled solid-solution set is then rebuilt from the new flags.
        /// </summary>
        public void SetEnabledCompositionalRanges(IReadOnlyList<SolidSolutionCompositionalRangeId> compositionalRanges)
        {
            // Membership is tested against the whole list for each range, so cost grows with known
            // ranges times list length; equality of the id type decides a match.
            SolidSolutionCompositionalRangeIds.SelectMany(kvp => kvp.Value).ToList().ForEach(r => r.CompositionalRange.Enabled = compositionalRanges.Contains(r));
            RebuildEnabledSolidSolutions();
        }

        /// <summary>
        /// Reads the flags stored on the range objects; Distinct guards against the same range id
        /// being reached twice.
        /// </summary>
        public IReadOnlyList<SolidSolutionCompositionalRangeId> GetEnabledCompositionalRanges()
        {
            return SolidSolutionCompositionalRangeIds
                .SelectMany(kvp => kvp.Value)
                .Where(o => o.CompositionalRange.Enabled)
                .Distinct().ToList();
        }

        /// <summary>
        /// A solid solution counts as enabled when at least one of its compositional ranges is
        /// enabled; each enabled range is mapped back to its solid solution by name.
        /// </summary>
        private void RebuildEnabledSolidSolutions()
        {
            var enabledSolidSolutions = GetEnabledCompositionalRanges()
                .Select(c => c.SolidSolutionName)
                .Select(ssn => GetSolidSolution(ssn));
            // The set is replaced, not cleared, so a set obtained earlier from
            // EnabledSolidSolutions keeps its old contents after a rebuild.
            _enabledSolidSolutions = new HashSet<SolidSolutionEntry>(enabledSolidSolutions);
        }

        /// <summary>
        /// Returns the current set instance; callers that cache it must fetch it again after ranges
        /// are toggled or the database is reinitialised.
        /// </summary>
        public ISet<SolidSolutionEntry> EnabledSolidSolutions => _enabledSolidSolutions;

        /// <summary>
        /// Gathers every range id from SolidSolutionCompositionalRangeIds and passes them all to
        /// SetEnabledCompositionalRanges, so every listed range ends up enabled.
        /// </summary>
        public void SetAllCompositionalRangesEnabled()
        {
            var compositionalRangess = SolidSolutionCompositionalRangeIds
                .SelectMany(kvp => kvp.Value)
                .ToList();
            SetEnabledCompositionalRanges(compositionalRangess);
            RebuildEnabledSolidSolutions();
        }

        /// <summary>
        /// Recomputed on each enumeration: the union of the element keys of every mineral's
        /// elemental assay, without repeats, in ascending atomic number.
        /// </summary>
        public IEnumerable<QSElement> AllAvailableElements
        {
            get
            {
                return MineralsById
                    .Values
                    .SelectMany(entry => entry.ElementalAssay.Keys)
                    .Distinct()
                    .OrderBy(element => element.AtomicNumber);
            }
        }

        public Guid Id { get; private set; }

        /// <summary>
        /// True once ReInitialise has received at least one variation.
        /// </summary>
        public bool IsLoaded => VariationsById.Any();

        public MineralId UnclassifiedMineralId { get; private set; }

        /// <summary>
        /// Built separately from the variations by CreateDatabaseEntryForUnknownMineral;
        /// GetMineralEntry returns it for MineralId.Unclassified without consulting MineralsById.
        /// </summary>
        public MineralDatabaseEntry UnclassifiedMineralDatabaseEntry { get; private set; }

        // Public properties
        public IEnumerable<MineralDatabaseEntry> Minerals => MineralsById.Values;

        /// <summary>
        /// Contains the actual mineral variations (including color etc.) - one per variation on each mineral level.
        /// </summary>
        public IReadOnlyDictionary<MineralId, MineralDatabaseEntry> MineralsById { get; private set; }

        /// <summary>
        /// Maps the end members in compositional ranges to the actual minerals in the solid solutions.
        /// </summary>
        public IDictionary<SolidSolutionName, IReadOnlyList<MineralDatabaseEntry>> MineralsBySolidSolutionName { get; private set; }

        // Public properties
        public IEnumerable<SolidSolutionName> SolidSolutionNames => _solidSolutions.Select(ss => ss.NameTypeSafe);

        /// <summary>
        /// Materialised into a list on each access; ConstructSolidSolutionEntries creates every
        /// entry with the Enabled default state, so every loaded solid solution is listed.
        /// </summary>
        public IEnumerable<SolidSolutionName> SolidSolutionNamesEnabledByDefault
        {
            get
            {
                return _solidSolutions.Where(ss => ss.DefaultState == SolidSolutionEntry.SolidSolutionDefaultState.Enabled)
                    .Select(ss => ss.NameTypeSafe).ToList();
            }
        }

        /// <summary>
        /// A new set is built on every access, so changes to a returned set do not reach the
        /// database.
        /// </summary>
        public HashSet<SolidSolutionName> SolidSolutionNamesForSpatialReduction
        {
            get
            {
                return new HashSet<SolidSolutionName>(
                    _solidSolutions
                    .Where(ss => ss.SpatialReductionMineral)
                    .Select(ss => ss.NameTypeSafe));
            }
        }

        /// <summary>
        /// A new set is built on every access from the IsTrace flag of each solid solution entry.
        /// </summary>
        public HashSet<SolidSolutionName> SolidSolutionNamesForTraceAmounts =>
            new HashSet<SolidSolutionName>(
                            _solidSolutions.Where(ss => ss.IsTrace)
                                .Select(ss => ss.NameTypeSafe));

        /// <summary>
        /// Combines the Mineral-level colours of the solid solution's minerals by pairwise
        /// averaging, so it is not an equal-weight mean: later minerals weigh more. For R values 0,
        /// 0 and 200 the result is (0+0)/2 = 0, then (0+200)/2 = 100, not 66. A single mineral
        /// returns its own colour unchanged. An unknown name throws from the dictionary indexer,
        /// and a solid solution with no minerals makes Aggregate throw.
        /// </summary>
        public CommonColor SolidSolutionColour(SolidSolutionName solidSolution)
        {
            var minerals = MineralsBySolidSolutionName[solidSolution];
            var colors = minerals.Select(entry => entry.GetColourAtLevel(MineralDatabaseHierarchy.ClassificationLevel.Mineral).FromWinformsColorToCommon()).ToList();
            return colors.Aggregate(((item1, item2) =>
            {
                // Integer division truncates, e.g. 201 and 100 give 150; alpha of every averaged
                // colour is fixed at 255.
                var avgR = (item1.R + item2.R) / 2;
                var avgG = (item1.G + item2.G) / 2;
                var avgB = (item1.B + item2.B) / 2;
                return new CommonColor((byte)avgR, (byte)avgG, (byte)avgB, 255);
            }));
        }

        public IEnumerable<MineralDatabaseVariation> Variations => VariationsById.Values;

        /// <summary>
        /// Directly mirrors the source data, mapping the mineral variation ids to the mineral variations
        /// </summary>
        public IReadOnlyDictionary<MineralVariationId, MineralDatabaseVariation> VariationsById { get; private set; }

        /// <summary>
        /// Applies two checks. First, every mineral of the solid solution must be the reference
        /// mineral of some key in the composition, whatever its value. Second, at least one
        /// variation of one of those minerals must carry a concentration of at least 0.00001. For a
        /// solid solution of A and B, a composition with A at 0.6 and B at 0 passes, one with only
        /// A fails, and one with every value below the threshold fails.
        /// </summary>
        private bool AreAllSolidSolutionEndmembersPresent(SolidSolutionEntry solidSolution,
            IEnumerable<KeyValuePair<MineralVariationId, double>> endPointConcentrations)
        {
            var endPointMineralVariationIds = endPointConcentrations.Select(o => o.Key).ToList();
            var solidSolutionMinerals = MineralsBySolidSolutionName[solidSolution.NameTypeSafe];

            // Each key is resolved through its variation, so an unknown variation id throws
            // MineralEntryNotFoundException here.
            var endPointMinerals = endPointMineralVariationIds.Select(GetMineralEntry);
            // Except compares MineralDatabaseEntry objects; these match because MineralsById and
            // the variations share the same entry instances.
            var badMinerals = solidSolutionMinerals.Except(endPointMinerals);
            if (badMinerals.ToList().Any())
            {
                return false;
            }

            // Returns on the first variation that meets the threshold, so only one non-negligible
            // end member is needed once all end members are present.
            foreach (var s in solidSolutionMinerals)
            {
                // GetMineralVariationId scans every variation on each call, so this loop costs
                // minerals times variations.
                var minerals = GetMineralVariationId(s);
                foreach (var mineralVariation in minerals)
                {
                    if (endPointConcentrations
                        .Where(o => o.Key == mineralVariation)
                        .Where(o => o.Value >= 0.00001).ToList().Any())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sums each colour channel weighted by concentration, with no division by the count or by
        /// the total concentration, so concentrations are expected as fractions. For example, 0.5
        /// of (255, 0, 0) plus 0.5 of (0, 0, 255) gives totals of 127.5, 0 and 127.5 before
        /// clamping. A null or empty input gives black.
        /// </summary>
        public Color GetBlendedColour(IEnumerable<KeyValuePair<SolidSolutionCompositionalRangeId, CompositionResult>> mineralConcentrations)
        {
            if (mineralConcentrations == null) return Color.Black;

            double totalR = 0, totalG = 0, totalB = 0;
            var count = 0;
            foreach (var kvp in mineralConcentrations)
            {
                count++;
                // An id without a compositional range stands for the whole solid solution and
                // takes the averaged mineral colour from SolidSolutionColour.
                var color = kvp.Key.CompositionalRange == null ? SolidSolutionColour(kvp.Key.SolidSolutionName) : kvp.Key.CompositionalRange.Colour;
                totalR += kvp.Value.Concentration * color.R;
                totalG += kvp.Value.Concentration * color.G;
                totalB += kvp.Value.Concentration * color.B;
            }

            if (count == 0) { return Color.Black; }
            totalR = totalR.ClampAsPixelColourByte();
            totalG = totalG.ClampAsPixelColourByte();
            totalB = totalB.ClampAsPixelColourByte();
            return Color.FromArgb(255, (int)totalR, (int)totalG, (int)totalB);
        }

        /// <summary>
        /// The unclassified id is answered from the separately built entry, since MineralsById
        /// holds only minerals referenced by variations; any other unknown id throws
        /// MineralEntryNotFoundException tagged "base".
        /// </summary>
        public MineralDatabaseEntry GetMineralEntry(MineralId id)
        {
            if (id == MineralId.Unclassified)
            {
                return UnclassifiedMineralDatabaseEntry;
            }

            if (!MineralsById.TryGetValue(id, out var result))
            {
                throw new MineralEntryNotFoundException(id.AsUniqueString, "base");
            }
            return result;
        }

        /// <summary>
        /// Returns the entry held by the variation, which is the same instance stored in
        /// MineralsById; MineralVariationId.Unclassified is not special-cased here, unlike in
        /// GetMineralId, and throws unless it is a loaded variation.
        /// </summary>
        public MineralDatabaseEntry GetMineralEntry(MineralVariationId mineralVariation)
        {
            if (!VariationsById.TryGetValue(mineralVariation, out var variation))
            {
                throw new MineralEntryNotFoundException(mineralVariation.ToString(), "MineralVaration");
            }

            return variation.ReferenceMineralEntry;
        }

        /// <summary>
        /// Stored as given and assigned last in ReInitialise; none of the lookups are built from
        /// it.
        /// </summary>
        public SolidSolutionCompositionalRangeDefinition BackgroundMineralDefinition { get; private set; }

        public IMineralEndMemberClamp MineralEndmemberClamp { get; private set; }

        /// <summary>
        /// Returns the solid solutions that match a given description at the given level e.g. Types, SolidSolutions or CompositionalRanges
        /// </summary>
        /// <param name="description"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public IEnumerable<CompositionalRangeEntry> GetSolidSolutionsAtReportingLevel(string description, MineralDatabaseHierarchy.ReportingLevel level)
        {
            return
                CompositionalRangesById.Values
                     .Where(entry => entry.Name[level].Equals(description, StringComparison.InvariantCultureIgnoreCase))
                     .ToList();
        }

        /// <summary>
        /// Keeps the input order; an id not present in CompositionalRangesById throws
        /// KeyNotFoundException.
        /// </summary>
        public IEnumerable<CompositionalRangeEntry> GetCompositionlalRanges(IEnumerable<SolidSolutionCompositionalRangeId> ids)
        {
            return
                ids
                .Select(id => CompositionalRangesById[id])
                .ToList();
        }

        /// <summary>
        /// Flattens the range ids of each named solid solution in input order; a name without a
        /// compositional range definition throws KeyNotFoundException.
        /// </summary>
        public IEnumerable<SolidSolutionCompositionalRangeId> GetMineralsInSolidSolutions(IEnumerable<SolidSolutionName> solidSolutions)
        {
            return
                solidSolutions
                    .SelectMany(ss => SolidSolutionCompositionalRangeIds[ss])
                    .ToList();
        }


        /// <summary>
        /// Handles detecting shared end members between multiple solid solutions in a composition, halving the contribution of that
        /// mineral to the total for each additional solid solution that includes it.
        /// e.g. if we have 60% kyanite, 40% andalusite, and kyanite and andalusite both belong to alumino-silicates, and nothing else, then
        /// we halve them both (giving 30% and 20% respectivly before proportioning to create the solid solution totals. This gives us a total
        /// of 0.5 / 0.5 = 1.
        /// </summary>
        /// <param name="rawMineralVariationCompositions"></param>
        /// <returns></returns>
        private SharedSolidSolutionMinerals DetectAndProcessSharedEndMembersBetweenMultipleSolidSoultionsInComposition(IEnumerable<KeyValuePair<MineralVariationId, double>> rawMineralVariationCompositions)
        {
            var solidSolutionsInComp = SolidSolutionsEncompassingClassification(rawMineralVariationCompositions);
            var processedMineralVariations = rawMineralVariationCompositions.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            // Starts at 1 because the first solid solution has no earlier ones to share minerals
            // with; each shared mineral is detected when the later solid solution of a pair is
            // visited.
            for (var ssIndex = 1; ssIndex < solidSolutionsInComp.Count; ssIndex++)
            {
                var ss = solidSolutionsInComp[ssIndex];
                var mineralsInSs = MineralsBySolidSolutionName[ss.NameTypeSafe];
                foreach (var mine in mineralsInSs)
                {
                    // we need to work out the previous minerals from the solid solutions list
                    // in order of the solid solutions
                    for (var ssPreIndex = 0; ssPreIndex < ssIndex; ssPreIndex++)
                    {
                        var ssPre = solidSolutionsInComp[ssPreIndex];
                        var mineralsInSsPre = MineralsBySolidSolutionName[ssPre.NameTypeSafe];
                        foreach (var minePre in mineralsInSsPre)
                        {
                            // Minerals are matched with == on MineralDatabaseEntry, and both lists
                            // come from MineralsBySolidSolutionName, so the same mineral appears
                            // as the same entry in both.
                            if (mine == minePre)
                            {
                                // Shared mineral, halve it
                                foreach (var x in GetMineralVariationId(mine).ToList())
                                {
                                    // Halving happens once per earlier solid solution sharing the
                                    // mineral, so a mineral in three solid solutions is divided by
                                    // 2 and then by 2 again, giving a quarter. Every variation of
                                    // the mineral is halved, not just the measured one, and a
                                    // variation absent from the input is skipped.
                                    if (processedMineralVariations.ContainsKey(x))
                                    {
                                        processedMineralVariations[x] /= 2;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return new SharedSolidSolutionMinerals()
            {
                UnprocessedMineralVariations = processedMineralVariations,
                KnownSolidSolutions = solidSolutionsInComp
            };
        }

        /// <summary>
        /// Sums the processed concentrations of the variations whose mineral belongs to each found
        /// solid solution, then divides the requested solid solution's sum by the total over all
        /// found ones. For solid solutions X = {A, B} and Y = {C} with A 0.3, B 0.3 and C 0.4, X
        /// gives 0.6 / 1.0 = 0.6. solidSolution must be among the found solid solutions; otherwise
        /// FirstOrDefault yields null and reading TotalPercentage throws.
        /// </summary>
        [AssertionMethod]
        public double ProportionOfSolidSolution(SolidSolutionName solidSolution,
            IEnumerable<KeyValuePair<MineralVariationId, double>> rawMineralVariationCompositions,
            bool clampCompositionsNearEndMembers)
        {
            var x = DetectAndProcessSharedEndMembersBetweenMultipleSolidSoultionsInComposition(rawMineralVariationCompositions);
            var knownSolidSolutions = x.KnownSolidSolutions;
            var processedMineralVariations = x.UnprocessedMineralVariations;

            // What percentages do they all contribute?
            var solidSolutionPercentages = knownSolidSolutions.Select(ss =>
                new { SolidSolution = ss, TotalPercentage = processedMineralVariations.Where(mc =>
                    {
                        // A halved shared mineral is added to the total of each solid solution
                        // containing it, which is how the halving keeps the overall total at the
                        // raw amount.
                        var mineralVarient = GetMineralEntry(mc.Key);
                        return MineralsBySolidSolutionName[ss.NameTypeSafe].Contains(mineralVarient);
                    }).Sum(mc => mc.Value)
                }
            ).ToList();
            var totalPercentage = solidSolutionPercentages.Sum(o => o.TotalPercentage);

            // careful using totalProportions
            return solidSolutionPercentages.FirstOrDefault(o => o.SolidSolution.NameTypeSafe == solidSolution).TotalPercentage / totalPercentage;
        }

        /// <summary>
        /// The order of the steps is required. The unclassified entry and density are set first
        /// because later builders read them. Mineral and solid-solution lookups follow, then range
        /// definitions, then entries that read MineralsBySolidSolutionName. Lookups are replaced
        /// one by one, so an exception part way through leaves some new lookups alongside old ones.
        /// </summary>
        public void ReInitialise([NotNull] IReadOnlyList<ISolidSolution> solidSolutions,
            [NotNull] IReadOnlyList<SolidSolutionCompositionalRangeDefinition> solidSolutionCompositionalRangeDatabaseEntries,
            [NotNull] IReadOnlyList<MineralDatabaseVariation> variations,
            [NotNull] Dictionary<string, double> maxCustomPropertyValues,
            Color unclassifiedColor,
            double unclassifiedDensity,
            MineralId unknownMineral,
            [NotNull] SolidSolutionCompositionalRangeDefinition background,
            RecipeId recipeId,
            [NotNull] IReadOnlyList<CompositionalRangeAssay> compositionalRangeAssays,
            [NotNull] IReadOnlyList<SumSpectrumMetadata> sumSpectraMetadata)
        {
            // load these first so we don't clobbber the unclassified entry in the id lookups
            UnclassifiedMineralId = unknownMineral;
            // The unclassified entry must exist before BuildSolidSolutionMIneralEntryLookup, which
            // files it under SolidSolutionName.Unclassified.
            UnclassifiedMineralDatabaseEntry = CreateDatabaseEntryForUnknownMineral(unknownMineral, unclassifiedColor, unclassifiedDensity);
            // BuildCompositionalRangeEntries reads UnclassifiedDensity for the unclassified range,
            // so it is set before that build runs.
            UnclassifiedDensity = unclassifiedDensity;

            // Keys are the distinct reference entries of the variations; two different entries
            // carrying the same MineralId would make ToDictionary throw.
            MineralsById = BuildMineralDatabaseEntryLookup(variations);
            // Rejects the load with ArgumentException if any referenced mineral is not an end
            // member of at least one solid solution.
            ThrowIfAnyMineralsDoNotBelongToAtLeastOneSolidSolution(solidSolutions, variations, MineralsById);
            // End members with no loaded mineral are left out of each solid solution's contained
            // minerals rather than rejected.
            _solidSolutions = ConstructSolidSolutionEntries(solidSolutions, recipeId, MineralsById);

            // Needs _solidSolutions, which the line before built.
            _solidSolutionEntriesByMineralId = BuildSolidSolutionLookupByEndMember(_solidSolutions);
            SolidSolutionCompositionalRanges = ConstructSolidSolutionStuff(solidSolutionCompositionalRangeDatabaseEntries);
            SolidSolutionCompositionalRangeIds = BuildSolidSolutionEntryLookup(SolidSolutionCompositionalRanges);
            MineralsBySolidSolutionName = BuildSolidSolutionMIneralEntryLookup(_solidSolutions, UnclassifiedMineralDatabaseEntry);

            CompositionalRangesById = BuildCompositionalRangeDefinitions(solidSolutionCompositionalRangeDatabaseEntries, compositionalRangeAssays, sumSpectraMetadata, MineralsById);

            // A repeated variation id throws here, after most lookups have already been replaced.
            VariationsById = variations.ToDictionary(v => v.Id);
            MaxCustomPropertyValues = maxCustomPropertyValues;
            UnclassifiedColour = unclassifiedColor;
            // Already assigned before the build, which reads UnclassifiedDensity for the
            // unclassified range.
            UnclassifiedDensity = unclassifiedDensity;
            // The Enabled flags live on the range objects passed in, so the enabled set after a
            // reload reflects whatever flags those definitions already carry.
            RebuildEnabledSolidSolutions();
            BackgroundMineralDefinition = background;
        }

        /// <summary>
        /// Keeps one definition per solid solution name: a later definition replaces the stored one
        /// only when it has strictly more mineral vertices. Counts of 2 then 3 keep the second, and
        /// 3 then 3 keep the first.
        /// </summary>
        private static Dictionary<SolidSolutionName, SolidSolutionCompositionalRangeDefinition> ConstructSolidSolutionStuff(IEnumerable<SolidSolutionCompositionalRangeDefinition> entries)
        {
            var dict = new Dictionary<SolidSolutionName, SolidSolutionCompositionalRangeDefinition>();
            foreach (var solidSolutionCompositionalRangeDefinition in entries)
            {
                var solidSolution = solidSolutionCompositionalRangeDefinition.SolidSolution;
                var fullsol = solidSolutionCompositionalRangeDefinition;
                if (dict.TryGetValue(solidSolution.NameTypeSafe, out var existing))
                {
                    var existingCount = existing.MineralVertices.Count;
                    var thisCount = solidSolutionCompositionalRangeDefinition.MineralVertices.Count;
                    if (thisCount > existingCount)
                    {
                        dict.Remove(solidSolution.NameTypeSafe);
                    }
                    else
                    {
                        // keep the more fully specified solid solution
                        continue;
                    }
                }
                dict.Add(solidSolution.NameTypeSafe, fullsol);
            }

            return dict;
        }

        /// <summary>
        /// Throws KeyNotFoundException unless the loaded definitions included the unclassified
        /// solid solution.
        /// </summary>
        public CompositionalRangeEntry UnclassifiedCompositionalRangeEntry =>
            CompositionalRangesById[SolidSolutionCompositionalRangeId.Unclassified];

        /// <summary>
        /// The name must match exactly one loaded solid solution: SingleOrDefault throws on
        /// duplicates, and an unknown name gives null, whose DefaultState read then throws.
        /// </summary>
        public bool SolidSolutionIsEnabledByDefault(SolidSolutionName solidSolutionName)
        {
            var solidSolution = _solidSolutions.SingleOrDefault(ss => ss.NameTypeSafe == solidSolutionName);
            return solidSolution.DefaultState == SolidSolutionEntry.SolidSolutionDefaultState.Enabled;
        }

        /// <summary>
        /// Unclassified and Unmeasured map to their mineral ids without a lookup; any other id must
        /// be a loaded variation or the indexer throws KeyNotFoundException.
        /// </summary>
        public MineralId GetMineralId(MineralVariationId variationId)
        {
            if (variationId == MineralVariationId.Unclassified)
            {
                return MineralId.Unclassified;
            }

            if (variationId == MineralVariationId.Unmeasured)
            {
                return MineralId.Unmeasured;
            }

            return VariationsById[variationId].ReferenceMineralEntry.Id;
        }
        /// <summary>
        /// Adds together the values of variations that share a mineral, e.g. two pyrite variations
        /// at 0.2 and 0.1 become one pyrite entry of 0.3.
        /// </summary>
        public Dictionary<MineralId, double> GroupVariationsByMineralId(IEnumerable<KeyValuePair<MineralVariationId, double>> mineralProportions)
        {
            return
                mineralProportions
                    .GroupBy(kvp => GetMineralId(kvp.Key))
                    .ToDictionary(group => group.Key, group => group.Sum(g => g.Value));
        }

        /// <summary>
        /// Candidates come from the minerals of the input variations in order of first appearance.
        /// Solid solutions that are not enabled are dropped, as are those whose end members are not
        /// all present. Solid solutions aliased by others are then removed. The order of the result
        /// sets which solid solution is treated as earlier when shared end members are halved.
        /// </summary>
        public List<SolidSolutionEntry> SolidSolutionsEncompassingClassification(IEnumerable<KeyValuePair<MineralVariationId, double>> classification)
        {
            var mineralVarIds = classification.Select(row => row.Key).ToList();
            var possibleSolidSolutions = FindPossibleSolidSolutionsInComposition(mineralVarIds);
            var activeSolidSolutions = EnabledSolidSolutions;
            var extantSolidSolutions =
                possibleSolidSolutions
                    .Where(activeSolidSolutions.Contains)
                    .Where(ss => AreAllSolidSolutionEndmembersPresent(ss, classification))
                    .ToList();
            var processedSolutions = RemoveAliasedSolidSolutions(extantSolidSolutions);
            return processedSolutions;
        }

        /// <summary>
        /// Subsets are removed first, so the second pass only sees solid solutions where none lies
        /// inside another.
        /// </summary>
        private List<SolidSolutionEntry> RemoveAliasedSolidSolutions(List<SolidSolutionEntry> extantSolutions)
        {
            var processedSolutions = RemoveSolidSolutionsContainedWithinOthers(extantSolutions);
            processedSolutions = RemoveSlidSolutionMixesThatEncompassOthers(processedSolutions);
            return processedSolutions;
        }

        /// <summary>
        /// Removes any solid solution whose minerals all belong to another one. For example,
        /// {pyrite} is removed when {pyrite, marcasite} is present, and of two identical ones the
        /// later in the list goes. After each removal the scan restarts from the beginning. A solid
        /// solution with no contained minerals passes All trivially and is removed whenever another
        /// exists.
        /// </summary>
        private static List<SolidSolutionEntry> RemoveSolidSolutionsContainedWithinOthers(List<SolidSolutionEntry> extantSolutions)
        {
            var processedSolutions = new List<SolidSolutionEntry>(extantSolutions);
            var foundAndRemovedContainedSolutions = true;
            while (foundAndRemovedContainedSolutions)
            {
                foundAndRemovedContainedSolutions = false;
                for (var solidSolutionIndex = 0;
                    solidSolutionIndex < processedSolutions.Count && !foundAndRemovedContainedSolutions;
                    solidSolutionIndex++)
                { // yes, i know, this is so badly inefficent. we're loling.
                    // Minerals are compared by their Guid so that different entry instances with
                    // the same id still match.
                    var mineralIds = processedSolutions[solidSolutionIndex].ContainedMinerals.Select(m => m.Id.AsGuid).ToList();
                    for (var solidSolutionIndexOther = 0;
                        solidSolutionIndexOther < processedSolutions.Count;
                        solidSolutionIndexOther++)
                    {
                        if (solidSolutionIndex != solidSolutionIndexOther)
                        {
                            var otherMineralIds = processedSolutions[solidSolutionIndexOther].ContainedMinerals.Select(m => m.Id.AsGuid).ToList();
                            // We don't want to keep aliased minerals out such as the minerals concentrations - marcasite - pyrite - iron, just want sulfides, say
                            if (otherMineralIds.All(mineralIds.Contains))
                            {
                                foundAndRemovedContainedSolutions = true;
                                processedSolutions.RemoveAt(solidSolutionIndexOther);
                                break;
                            }
                        }
                    }
                }
            }
            return processedSolutions;
        }

        /// <summary>
        /// Removes a solid solution whose minerals are all covered by the union of two other
        /// distinct solid solutions, one removal per pass. For example, among A = {x, y}, B = {y,
        /// z} and C = {x, z}, A is covered by B ∪ C and removed, and then only two remain, so
        /// nothing more can be removed. At least three solid solutions are needed for any removal.
        /// </summary>
        private List<SolidSolutionEntry> RemoveSlidSolutionMixesThatEncompassOthers(List<SolidSolutionEntry> possibleSolidSolutions)
        {
            var solidSolutions = new List<SolidSolutionEntry>(possibleSolidSolutions);
            var foundAndRemovedMixedSolutions = true;
            while (foundAndRemovedMixedSolutions)
            {
                foundAndRemovedMixedSolutions = false;
                for (var solidSolutionIndex = 0; solidSolutionIndex < solidSolutions.Count && !foundAndRemovedMixedSolutions; solidSolutionIndex++)
                {
                    var mineralIds = solidSolutions[solidSolutionIndex].ContainedMinerals.Select(m => m.Id.AsGuid).ToList();
                    for (var solidSolutionIndexOneOfTwo = 0;
                        solidSolutionIndexOneOfTwo < solidSolutions.Count && !foundAndRemovedMixedSolutions;
                        solidSolutionIndexOneOfTwo++)
                    {
                        if (solidSolutionIndex != solidSolutionIndexOneOfTwo)
                        {
                            var otherMineralIds = solidSolutions[solidSolutionIndexOneOfTwo].ContainedMinerals.Select(m => m.Id.AsGuid).ToList();
                            for (var solidSolutionIndexOtherOfTwo = 0;
                                solidSolutionIndexOtherOfTwo < solidSolutions.Count && !foundAndRemovedMixedSolutions;
                                ++solidSolutionIndexOtherOfTwo)
                            {
                                if (solidSolutionIndexOtherOfTwo != solidSolutionIndex
                                    && solidSolutionIndexOtherOfTwo != solidSolutionIndexOneOfTwo)
                                {
                                    var otherOtherMinerals = solidSolutions[solidSolutionIndexOtherOfTwo].ContainedMinerals.Select(m => m.Id.AsGuid).ToList();
                                    var listsCombined = otherMineralIds.Union(otherOtherMinerals).ToList();
                                    // i.e. does the index and the index + index of minerals encompass these minerals?
                                    if (mineralIds.All(listsCombined.Contains))
                                    {
                                        foundAndRemovedMixedSolutions = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Removal happens after the inner loops so the indexes they used stay valid;
                    // the flag also ends the outer for loop, and the while loop rescans the
                    // shortened list.
                    if (foundAndRemovedMixedSolutions)
                    {
                        solidSolutions.RemoveAt(solidSolutionIndex);
                    }
                }
            }
            return solidSolutions;
        }

        /// <summary>
        /// Maps each variation to its reference mineral and then to every solid solution containing
        /// that mineral; Distinct keeps first-appearance order. An unknown variation throws from
        /// GetMineralEntry, and a mineral contained in no solid solution throws
        /// KeyNotFoundException from the lookup.
        /// </summary>
        private List<SolidSolutionEntry> FindPossibleSolidSolutionsInComposition(List<MineralVariationId> mineralVariationIds)
        {
            return
                mineralVariationIds.
                    SelectMany(m =>
                    {
                        // because it is possible for mineral variations to be bad/unknown, we have to search up
                        // the hierarchy to find mineral entries that aren't improper
                        MineralId id = GetMineralEntry(m).Id;
                        var results = _solidSolutionEntriesByMineralId[id].Select(ss => new { SolidSolutionEntry = ss, MineralVariationId = m });
                        return results;
                    }
                ).Select(s => s.SolidSolutionEntry).Distinct().ToList();
        }

        public Color UnclassifiedColour { get; private set; }

        public double UnclassifiedDensity { get; private set; }

        /// <summary>
        /// Mineral entries are refreshed first because range colours and densities are derived from
        /// them; the unclassified entry is refreshed last, so it overwrites whatever the range pass
        /// wrote for the unclassified range.
        /// </summary>
        public void UpdateColoursAndProperties([NotNull] IReadOnlyList<MineralDatabaseVariation> mineralDatabaseVariations, [NotNull] IReadOnlyList<SolidSolutionCompositionalRangeDefinition> solidSolutionCompositionalRanges, Color unclassifiedColour, double unclassifiedDensity)
        {
            CopyMineralDatabaseEntries(mineralDatabaseVariations);
            CopyCompositionalRangeEntries(solidSolutionCompositionalRanges);
            UpdateUnclassifiedEntry(unclassifiedDensity, unclassifiedColour);
        }

        /// <summary>
        /// Repeats the colour rules used when ranges were first built, but only updates entries
        /// that already exist in CompositionalRangesById; ranges new to the input are skipped and
        /// need ReInitialise. Density is always recomputed from end-member densities, ignoring
        /// sum-spectrum metadata, and custom properties and assay are passed as null.
        /// </summary>
        private void CopyCompositionalRangeEntries(IReadOnlyList<SolidSolutionCompositionalRangeDefinition> solidSolutionCompositionalRanges)
        {
            foreach (var solidSolutionCompositionalRange in solidSolutionCompositionalRanges)
            {
                // A definition with no mineral vertices is treated as a single mineral whose
                // colours come from that mineral's entry.
                var isDefinitionActuallyJustAPureMineral = !solidSolutionCompositionalRange.MineralVertices.Any();

                var solidSolutionColour = SolidSolutionColour(solidSolutionCompositionalRange.SolidSolution.NameTypeSafe);
                var entriesInSolidSolution = MineralsBySolidSolutionName[solidSolutionCompositionalRange.SolidSolution.NameTypeSafe];

                // Class and Type colours are taken from the first mineral of the solid solution;
                // an empty mineral list makes First throw.
                var arbitraryClassificationEntry = entriesInSolidSolution.First();
                var colorClass = arbitraryClassificationEntry.GetColourAtLevel(MineralDatabaseHierarchy.ClassificationLevel.Class);
                var colorMineralGroup = arbitraryClassificationEntry.GetColourAtLevel(MineralDatabaseHierarchy.ClassificationLevel.Type);

                foreach (var compositionalRange in solidSolutionCompositionalRange.CompositionalRanges)
                {
                    var nameCompositionalRange = compositionalRange.EntireRangeFlag ? null : compositionalRange.Name;
                    // The variable carries across loop iterations, so ranges listed before the
                    // entire range use the averaged colour and ranges after it use the entire
                    // range's colour.
                    if (compositionalRange.EntireRangeFlag)
                    {
                        solidSolutionColour = compositionalRange.Colour;
                    }

                    var compositionalRangeColour = compositionalRange.Colour;

                    if (isDefinitionActuallyJustAPureMineral)
                    {
                        var endMembers = solidSolutionCompositionalRange.SolidSolution.EndMembers;
                        // Applies only when the solid solution has exactly one end member and that
                        // mineral is loaded; otherwise the range keeps its own colour.
                        if (endMembers.Count == 1 && MineralsById.TryGetValue(endMembers.First(), out var mineralEntry))
                        {
                            solidSolutionColour = mineralEntry.Colour[MineralDatabaseHierarchy.ClassificationLevel.Mineral].FromWinformsColorToCommon();
                            compositionalRangeColour = mineralEntry.Colour[MineralDatabaseHierarchy.ClassificationLevel.Species].FromWinformsColorToCommon();
                        }
                    }

                    var density = compositionalRange.EntireRangeFlag
                        ? ComputeAverageDensityFromEndMembers(solidSolutionCompositionalRange.SolidSolution.EndMembers, MineralsById)
                        : ComputeAverageDensityForCompositionalSubrangeWithinSolidSolution(compositionalRange, solidSolutionCompositionalRange.SolidSolution.EndMembers, MineralsById);

                    // Sequence numbers follow the same rule as at load time, so refreshed entries
                    // keep their relative order.
                    var seq = GenerateSequenceNumberForCompositionalRangeEntry(solidSolutionCompositionalRange, compositionalRange);

                    if (CompositionalRangesById.TryGetValue(compositionalRange.GetTypeSafeId, out var compositionalRangeEntry))
                    {
                        compositionalRangeEntry.UpdateColoursAndProperties(
                            newCompositionalRangeName: nameCompositionalRange,
                            classColour: colorClass,
                            typeColour: colorMineralGroup,
                            solidSolutionColour: solidSolutionColour.ToWinformsColor(),
                            compositionalRangeColour: compositionalRangeColour.ToWinformsColor(),
                            density: density, 
                            sequence: seq,
                            customProperties: null,
                            assay: null); // element spread is updated separately
                    }
                }
            }
        }

        /// <summary>
        /// Builds label-to-colour tables from the input and applies them to the existing mineral
        /// entries by label text, not by id. Entries sharing a species name therefore receive the
        /// same species colour, custom properties and elemental assay. When several input
        /// variations share a label, the last one processed wins.
        /// </summary>
        private void CopyMineralDatabaseEntries(IReadOnlyList<MineralDatabaseVariation> mineralDatabaseVariations)
        {
            // first we need to build compositional range definitions and colours
            var classColours = new Dictionary<string, Color?>();
            var typeColours = new Dictionary<string, Color?>();
            var mineralColours = new Dictionary<string, Color?>();
            var speciesColours = new Dictionary<string, Color?>();

            var speciesCustomProperties = new Dictionary<string, Dictionary<string, CustomMineralProperty>>();
            var speciesElementAssay = new Dictionary<string, IReadOnlyDictionary<QSElement, double>>();

            foreach (var mineralDatabaseVariation in mineralDatabaseVariations)
            {
                var minDatEntry = mineralDatabaseVariation.ReferenceMineralEntry;

                // The Group label is the key for Type-level colours.
                classColours[minDatEntry.Class] = minDatEntry.Colour[MineralDatabaseHierarchy.ClassificationLevel.Class];
                typeColours[minDatEntry.Group] = minDatEntry.Colour[MineralDatabaseHierarchy.ClassificationLevel.Type];
                mineralColours[minDatEntry.Mineral] = minDatEntry.Colour[MineralDatabaseHierarchy.ClassificationLevel.Mineral];
                speciesColours[minDatEntry.Species] = minDatEntry.Colour[MineralDatabaseHierarchy.ClassificationLevel.Species];
                speciesCustomProperties[minDatEntry.Species] = minDatEntry.CustomProperties;
                speciesElementAssay[minDatEntry.Species] = minDatEntry.ElementalAssay;
            }

            // Iterates the entries already in MineralsById, so minerals present only in the input
            // are not added.
            foreach (var monDatEntry in Minerals)
            {
                monDatEntry.Update(classColours.GetOrDefault(monDatEntry.Class),
                        typeColours.GetOrDefault(monDatEntry.Group),
                        mineralColours.GetOrDefault(monDatEntry.Mineral),
                        speciesColours.GetOrDefault(monDatEntry.Species),
                        speciesCustomProperties.GetOrDefault(monDatEntry.Species),
                    speciesElementAssay.GetOrDefault(monDatEntry.Species));
            }
        }

        /// <summary>
        /// Only density is written to the unclassified mineral entry; its colours stay as they were
        /// created, while the property and the unclassified range receive the new colour.
        /// </summary>
        private void UpdateUnclassifiedEntry(double unclassifiedDensity, Color unclassifiedColour)
        {
            // update the unclassified mineral entries in base.MineralsById - this expects one unclassified mineral entry in the rest of the code.
            UnclassifiedColour = unclassifiedColour;
            UnclassifiedDensity = unclassifiedDensity;

            // BuildSolidSolutionMIneralEntryLookup stores UnclassifiedMineralDatabaseEntry itself
            // under this key, so this and the later assignment write the same object.
            if (MineralsBySolidSolutionName.TryGetValue(SolidSolutionName.Unclassified, out var unclassifiedMinerals)
            )
            {
                var firstUnclassifiedMineral = unclassifiedMinerals.FirstOrDefault();
                if (firstUnclassifiedMineral != null)
                {
                    firstUnclassifiedMineral.Density = unclassifiedDensity;
                }
            }
            // update the unclassifed mineral entry in variations
            UnclassifiedMineralDatabaseEntry.Density = unclassifiedDensity;
            if (CompositionalRangesById.TryGetValue(SolidSolutionCompositionalRangeId.Unclassified,
                out var unclassCompRange))
            {
                unclassCompRange.UpdateColoursAndProperties(
                    newCompositionalRangeName: null,
                    classColour: unclassifiedColour,
                    typeColour: unclassifiedColour,
                    solidSolutionColour: unclassifiedColour,
                    compositionalRangeColour: unclassifiedColour,
                    density: unclassifiedDensity,
                    sequence: int.MaxValue,
                    customProperties: null,
                    assay: null);
            }
        }

        /// <summary>
        /// Returns the first solid solution with that name, or null when none matches.
        /// </summary>
        public SolidSolutionEntry GetSolidSolution(SolidSolutionName name)
        {
            return _solidSolutions.FirstOrDefault(ss => ss.NameTypeSafe.Equals(name));
        }
        /// <summary>
        /// Linear scan over every variation on each enumeration; the result is lazy, so it reflects
        /// VariationsById at the time it is enumerated.
        /// </summary>
        public IEnumerable<MineralVariationId> GetMineralVariationId(MineralDatabaseEntry entry)
        {
            return VariationsById
                .Where(kvp => kvp.Value.ReferenceMineralEntry.Id == entry.Id)
                .Select(kvp => kvp.Key);
        }

        /// <summary>
        /// Linear scan comparing raw Guids; when nothing matches, mineralId is left null and the
        /// method returns false.
        /// </summary>
        public bool TryGetMineralId(Guid rawMineralGuid, out MineralId mineralId)
        {
            mineralId = MineralsById.Keys.FirstOrDefault(m => m.AsGuid == rawMineralGuid);

            return mineralId != null;
        }

        /// <summary>
        /// Returns the entry for the first key whose compositional range has that Guid, or null
        /// when none does.
        /// </summary>
        public CompositionalRangeEntry TryGetCompositionalRangeEntry(Guid rawGuid)
        {
            var keys = CompositionalRangesById.Keys.Where(m => m.CompositionalRange.Id == rawGuid);
            if (keys.Any())
            {
                return CompositionalRangesById[keys.First()];
            }
            return null;
        }

        /// <summary>
        /// Each found solid solution's value is its share of the same total, so the values sum to 1
        /// whenever that total is non-zero. Each ProportionOfSolidSolution call reruns the whole
        /// classification, so cost grows with the number of solid solutions found.
        /// </summary>
        public Dictionary<SolidSolutionName, double> GetSolidSolutionProportions(IEnumerable<KeyValuePair<MineralVariationId, double>> rawVariationComposition)
        {
            return SolidSolutionsEncompassingClassification(rawVariationComposition)
                .Select(ss => ss.NameTypeSafe).ToList()
                .ToDictionary(solidSolutionName => solidSolutionName, solidSolutionName => ProportionOfSolidSolution(solidSolutionName, rawVariationComposition, true));
        }

        /// <summary>
        /// Throws KeyNotFoundException for a mineral that no loaded solid solution contains.
        /// </summary>
        public IEnumerable<SolidSolutionEntry> GetSolidSolutionsForEndMember(MineralId mineralId)
        {
            return _solidSolutionEntriesByMineralId[mineralId];
        }

        /// <summary>
        /// Hierarchy verification and normalisation from data access layer
        /// </summary>
        /// <param name="solidSolutions"></param>
        /// <returns></returns>
        private static Dictionary<MineralId, List<SolidSolutionEntry>> BuildSolidSolutionLookupByEndMember(List<SolidSolutionEntry> solidSolutions)
        {
            return solidSolutions.SelectMany(ss =>
            {
                return ss.ContainedMinerals.Select(m => new { MineralId = m.Id, SolidSolutionEntry = ss });
            }).GroupBy(o => o.MineralId).ToDictionary(n => n.Key, n => n.Select(z => z.SolidSolutionEntry).ToList());
        }

        /// <summary>
        /// Produces an entry using the one colour at all four classification levels, the label
        /// "Unknown" throughout, an empty elemental assay and a single Density custom property.
        /// </summary>
        public static MineralDatabaseEntry CreateDatabaseEntryForUnknownMineral(MineralId unknownMineral, Color unclassifiedMineralColour, double unknownMineralDensity)
        {
            var customProperties = new Dictionary<string, CustomMineralProperty>
            {
                {"Density", new DensityMineralProperty(unknownMineralDensity)},
            };
            return new MineralDatabaseEntry(unknownMineral, int.MaxValue, "Unknown", "Unknown", "Unknown", "Unknown",
                unclassifiedMineralColour, unclassifiedMineralColour,
                unclassifiedMineralColour, unclassifiedMineralColour,
                customProperties, new Dictionary<QSElement, double>(), null, false, false);
        }

        /// <summary>
        /// Distinct collapses variations that share one reference entry, so each mineral appears
        /// once.
        /// </summary>
        [NotNull]
        private static IReadOnlyDictionary<MineralId, MineralDatabaseEntry> BuildMineralDatabaseEntryLookup(
            IEnumerable<MineralDatabaseVariation> variations)
        {
            return variations
                .Select(v => v.ReferenceMineralEntry)
                .Distinct()
                .ToDictionary(x => x.Id, x => x);
        }

        /// <summary>
        /// Every mineral referenced by a variation must be an end member of some solid solution;
        /// sorting only orders the collected offenders and does not change the outcome.
        /// </summary>
        private static void ThrowIfAnyMineralsDoNotBelongToAtLeastOneSolidSolution([NotNull] IReadOnlyList<ISolidSolution> solidSolutions,
            [NotNull] IReadOnlyList<MineralDatabaseVariation> variations, [NotNull] IReadOnlyDictionary<MineralId, MineralDatabaseEntry> mineralsById)
        {
            var mineralGuids = variations
                .Select(v => v.ReferenceMineralEntry.Id)
                .Distinct()
                .OrderBy(s => s.AsUniqueString)
                .ToList();

            var endMemberMineralGuids = new HashSet<MineralId>(
                solidSolutions.SelectMany(m => m.EndMembers)
                    .Distinct());

            var problemMinerals = mineralGuids
                .Where(rawMineralGuid => !endMemberMineralGuids.Contains(rawMineralGuid))
                .ToList();

            if (problemMinerals.Any())
            {
                throw new ArgumentException(
                    "All minerals must belong to at least one solid solution", "entries");
            }
        }

        /// <summary>
        /// One id per compositional range, formed from the solid solution name and the range
        /// object, in definition order.
        /// </summary>
        private static IDictionary<SolidSolutionName, List<SolidSolutionCompositionalRangeId>> BuildSolidSolutionEntryLookup(
            IDictionary<SolidSolutionName, SolidSolutionCompositionalRangeDefinition> solidSolutionCompositionalRanges)
        {
            return solidSolutionCompositionalRanges.ToDictionary(kvp => kvp.Key,
                kvp => kvp.Value.CompositionalRanges.Select(cr => new SolidSolutionCompositionalRangeId(kvp.Key, cr)).ToList());
        }

        /// <summary>
        /// The Unclassified key is always set after the solid solutions, so it replaces any solid
        /// solution under that name; repeated names among the solid solutions throw in
        /// ToDictionary.
        /// </summary>
        private static Dictionary<SolidSolutionName, IReadOnlyList<MineralDatabaseEntry>> BuildSolidSolutionMIneralEntryLookup(
            List<SolidSolutionEntry> solidSolutions, MineralDatabaseEntry unclassifiedMineralDatabaseEntry)
        {
            var lookup =
                solidSolutions.ToDictionary<SolidSolutionEntry, SolidSolutionName, IReadOnlyList<MineralDatabaseEntry>>(
                    o => o.NameTypeSafe,
                    o => o.ContainedMinerals);
            lookup[SolidSolutionName.Unclassified] = new List<MineralDatabaseEntry> { unclassifiedMineralDatabaseEntry };
            return lookup;
        }

        /// <summary>
        /// Flattens the entries of every definition into one dictionary keyed by range id, with
        /// later duplicates replacing earlier ones; ToList forces the lazy builder while
        /// ReInitialise is still mid-build.
        /// </summary>
        private IReadOnlyDictionary<SolidSolutionCompositionalRangeId, CompositionalRangeEntry> BuildCompositionalRangeDefinitions(
            IReadOnlyList<SolidSolutionCompositionalRangeDefinition> solidSolutionCompositionalRangeDatabaseEntries,
            IReadOnlyList<CompositionalRangeAssay> compositionalRangeAssays,
            IReadOnlyList<SumSpectrumMetadata> sumSpectraMetadata,
            IReadOnlyDictionary<MineralId, MineralDatabaseEntry> mineralsById)
        {
            var entries = new Dictionary<SolidSolutionCompositionalRangeId, CompositionalRangeEntry>();
            foreach (var definition in solidSolutionCompositionalRangeDatabaseEntries)
            {
                foreach (var kvp in BuildCompositionalRangeEntries(definition, compositionalRangeAssays,
                    sumSpectraMetadata, mineralsById).ToList())
                {
                    entries[kvp.Id] = kvp;
                }
            }

            return entries;
        }

        /// <summary>
        /// Lazy iterator producing one entry per compositional range of the definition. Class and
        /// Type labels and colours come from the solid solution's first mineral. The unclassified
        /// definition uses its own name at every label level, and a solid solution that is not a
        /// true solid solution takes its SolidSolution label from that mineral's Mineral label. The
        /// definition's solid solution must be loaded and have at least one mineral, or the lookup
        /// or First throws.
        /// </summary>
        private IEnumerable<CompositionalRangeEntry> BuildCompositionalRangeEntries(SolidSolutionCompositionalRangeDefinition definition, IReadOnlyList<CompositionalRangeAssay> assays,
            IReadOnlyList<SumSpectrumMetadata> sumSpectraMetadata,
            IReadOnlyDictionary<MineralId, MineralDatabaseEntry> mineralsById)
        {
            var solidSolutionColour = SolidSolutionColour(definition.SolidSolution.NameTypeSafe);
            var minerals = MineralsBySolidSolutionName[definition.SolidSolution.NameTypeSafe];
            var arbitraryClassificationEntry = minerals.First();

            var isUnclassifiedDefinition = definition.SolidSolution.NameTypeSafe == SolidSolutionName.Unclassified;

            var solidSolutionName = definition.SolidSolution.Name;

            var isTrueSolidSolution = definition.SolidSolution.IsTrueSolidSolution;
            var className = arbitraryClassificationEntry.GetLabelAtLevel(MineralDatabaseHierarchy.ClassificationLevel.Class).Name;
            var typeName = arbitraryClassificationEntry.GetLabelAtLevel(MineralDatabaseHierarchy.ClassificationLevel.Type).Name;
            var classColour = arbitraryClassificationEntry.GetColourAtLevel(MineralDatabaseHierarchy.ClassificationLevel.Class);
            var typeColour = arbitraryClassificationEntry.GetColourAtLevel(MineralDatabaseHierarchy.ClassificationLevel.Type);

            if (isUnclassifiedDefinition)
            {
                solidSolutionName = definition.SolidSolution.Name;
                className = solidSolutionName;
                typeName = solidSolutionName;
            }
            else if (!isTrueSolidSolution)
            {
                solidSolutionName = arbitraryClassificationEntry.GetLabelAtLevel(MineralDatabaseHierarchy.ClassificationLevel.Mineral).Name;
            }

            var isDefinitionActuallyJustAPureMineral = !definition.MineralVertices.Any();

            if (!isDefinitionActuallyJustAPureMineral)
            {
                // When vertices exist, the entire range's colour replaces the averaged mineral
                // colour at the SolidSolution level for every range of this definition.
                var entire = definition.CompositionalRanges.FirstOrDefault(cr => cr.EntireRangeFlag);
                if (entire != null)
                {
                    solidSolutionColour = entire.Colour;
                }
            }

            foreach (var subrange in definition.CompositionalRanges)
            {
                // yikes this is ugly. maybe we shouldn't have so much highly structured stuff being generated as naming strings...
                SolidSolutionCompositionalRangeId compositionalRangeId = subrange.GetTypeSafeId;
                string compositionRangeName;
                // The entire range and the unclassified ranges are named after the solid solution;
                // subranges take the friendly form of their id.
                if (isUnclassifiedDefinition || subrange.EntireRangeFlag)
                {
                    compositionRangeName = definition.SolidSolution.Name;
                }
                else
                {
                    compositionRangeName = subrange.GetTypeSafeId.AsFriendlyString();
                }

                var compositionalRangeColour = subrange.Colour.ToWinformsColor();

                // A definition without vertices and with a single loaded end member takes its
                // SolidSolution colour from the mineral's Mineral level and its range colour from
                // the Species level.
                if (isDefinitionActuallyJustAPureMineral)
                {
                    var endMembers = definition.SolidSolution.EndMembers;
                    if (endMembers.Count == 1 && mineralsById.TryGetValue(endMembers.First(), out var mineralEntry))
                    {
                        solidSolutionColour = mineralEntry.Colour[MineralDatabaseHierarchy.ClassificationLevel.Mineral].FromWinformsColorToCommon();
                        compositionalRangeColour = mineralEntry.Colour[MineralDatabaseHierarchy.ClassificationLevel.Species];
                    }
                }

                var labels = new Dictionary<MineralDatabaseHierarchy.ReportingLevel, string>()
                {
                    {MineralDatabaseHierarchy.ReportingLevel.Class, className},
                    {MineralDatabaseHierarchy.ReportingLevel.Type, typeName},
                    {MineralDatabaseHierarchy.ReportingLevel.SolidSolution,solidSolutionName },
                    {MineralDatabaseHierarchy.ReportingLevel.CompositionalRange, compositionRangeName },
                };
                var labelColours = new Dictionary<MineralDatabaseHierarchy.ReportingLevel, Color>()
                {
                    {MineralDatabaseHierarchy.ReportingLevel.Class, classColour},
                    {MineralDatabaseHierarchy.ReportingLevel.Type, typeColour},
                    {MineralDatabaseHierarchy.ReportingLevel.SolidSolution, solidSolutionColour.ToWinformsColor()},
                    {MineralDatabaseHierarchy.ReportingLevel.CompositionalRange, compositionalRangeColour},
                };

                // Identical for every range of the definition, because it depends only on the
                // solid solution's minerals.
                var customProperties =
                    PopulateCustomPropertiesForCompositionalRangeFromEndMembers(minerals);
                double density = double.NaN;

                if (isUnclassifiedDefinition)
                {
                    density = UnclassifiedDensity;
                }
                else
                {
                    // Density from sum-spectrum metadata takes priority; only when none exists, or
                    // it is NaN, is the end-member average used.
                    var densities = sumSpectraMetadata.Where(a => a.CompositionalRangeId == subrange.Id);
                    if (densities.Any())
                    {
                        density = densities.First().Density;
                    }

                    if (double.IsNaN(density))
                    {
                        if (subrange.EntireRangeFlag)
                        {
                            density = ComputeAverageDensityFromEndMembers(definition.SolidSolution.EndMembers,
                                mineralsById);
                        }
                        else
                        {
                            density = ComputeAverageDensityForCompositionalSubrangeWithinSolidSolution(subrange,
                                definition.SolidSolution.EndMembers, mineralsById);
                        }
                    }
                }

                var sequence = GenerateSequenceNumberForCompositionalRangeEntry(definition, subrange);

                // Assay percentages become fractions, e.g. 25 becomes 0.25; two assay rows with
                // the same atomic number for one range make ToDictionary throw.
                var elementalAssay = assays
                    .Where(a => a.CompositionalRangeId == subrange.Id)
                    .ToDictionary(ssa => QSPeriodicTable.GetElement(ssa.AtomicNumber),
                        ssa => ssa.Percentage / 100.0);

                var entry = new CompositionalRangeEntry(compositionalRangeId, labels, labelColours,
                    customProperties,
                    elementalAssay,
                    density, sequence);
                yield return entry;
            }
        }

        /// <summary>
        /// An unknown id is ignored; values are passed on as given and, unlike the load path, are
        /// not divided by 100.
        /// </summary>
        public void UpdateElementAssay(SolidSolutionCompositionalRangeId id,
            IReadOnlyDictionary<int, double> assay)
        {
            if (!CompositionalRangesById.TryGetValue(id, out var range))
            {
                return;
            }

            range.UpdateAssay(assay
                .ToDictionary(o => QSPeriodicTable.GetElement(o.Key),
                    o => o.Value));
        }

        private static double ComputeAverageDensityForCompositionalSubrangeWithinSolidSolution(CompositionalRange subrange, IReadOnlyList<MineralId> endMembers, IReadOnlyDictionary<MineralId, MineralDatabaseEntry> mineralsById)
        {
            // we can't compute the density correctly without doing a microanalysis with all the end members present
            return ComputeAverageDensityFromEndMembers(endMembers, mineralsById);
        }

        /// <summary>
        /// Plain mean of the densities of end members found in mineralsById; missing ids are
        /// skipped, e.g. 2.6 and 3.0 with a third id missing give 2.8, and no match at all gives 0.
        /// </summary>
        private static double ComputeAverageDensityFromEndMembers(IReadOnlyList<MineralId> endMembers, IReadOnlyDictionary<MineralId, MineralDatabaseEntry> mineralsById)
        {
            var density = 0.0;
            var mineralCount = 0;
            foreach (var id in endMembers)
            {
                if (mineralsById.TryGetValue(id, out var mineral))
                {
                    density += mineral.Density;
                    mineralCount++;
                }
            }
            if (mineralCount > 0)
            {
                return density / mineralCount;
            }
            return 0;
        }

        /// <summary>
        /// Property keys are taken from the first mineral, excluding Density, which is handled
        /// separately; boolean and numeric properties are merged across all minerals and other
        /// kinds are skipped. Every mineral must carry each key, or the indexer throws.
        /// </summary>
        private static Dictionary<string, CustomMineralProperty> PopulateCustomPropertiesForCompositionalRangeFromEndMembers(IReadOnlyList<MineralDatabaseEntry> minerals)
        {
            var customProperties = new Dictionary<string, CustomMineralProperty>();

            if (!minerals.Any())
            {
                return customProperties;
            }

            var sampleEntry = minerals.First();
            var knownKeys = sampleEntry.CustomProperties.Keys.Except(new[] { "Density" });
            foreach (var propertyKey in knownKeys)
            {
                var property = sampleEntry.CustomProperties[propertyKey];
                CustomMineralProperty customProperty;
                if (property is CustomBooleanMineralProperty)
                {
                    customProperty = BuildBooleanProperty(customProperties, propertyKey, minerals);
                }
                else if (property is CustomNumericMineralProperty)
                {
                    customProperty = BuildNumericProperty(customProperties, propertyKey, minerals);
                }
                else
                {
                    continue;
                }

                customProperties[propertyKey] = customProperty;
            }

            return customProperties;
        }

        /// <summary>
        /// Averages the property over all minerals, counting a missing value as 0, e.g. 2, none and
        /// 4 give (2 + 0 + 4) / 3 = 2; the unit comes from the last mineral. Every mineral's
        /// property under this key must be numeric, or the cast yields null and the read throws.
        /// </summary>
        private static CustomNumericMineralProperty BuildNumericProperty(Dictionary<string, CustomMineralProperty> customProperties, string propertyKey,
            IReadOnlyList<MineralDatabaseEntry> minerals)
        {
            if (!minerals.Any())
            {
                throw new MineralDatabaseException("Cannot build custom property for empty mineral end member list");
            }
            var sumValue = 0.0;
            CustomNumericMineralProperty numProp = null;
            foreach (var mineral in minerals)
            {
                numProp = mineral.CustomProperties[propertyKey] as CustomNumericMineralProperty;
                // Each term is divided by the count before adding, which gives the same mean as
                // dividing the sum once.
                sumValue += numProp.Value.GetValueOrDefault() / minerals.Count;
            }
            return new CustomNumericMineralProperty(propertyKey, sumValue, numProp.Unit);
        }

        /// <summary>
        /// The merged value is true if any mineral's value is true, with missing values counted as
        /// false; the unit comes from the last mineral.
        /// </summary>
        private static CustomBooleanMineralProperty BuildBooleanProperty(Dictionary<string, CustomMineralProperty> customProperties, string propertyKey,
            IReadOnlyList<MineralDatabaseEntry> minerals)
        {
            if (!minerals.Any())
            {
                throw new MineralDatabaseException("Cannot build custom property for empty mineral end member list");
            }

            var result = false;
            CustomBooleanMineralProperty unit = null;
            foreach (var mineral in minerals)
            {
                unit = mineral.CustomProperties[propertyKey] as CustomBooleanMineralProperty;
                result |= unit.Value.GetValueOrDefault();
            }
            return new CustomBooleanMineralProperty(propertyKey, result, unit.Unit);
        }

        /// <summary>
        /// The entire range gets the mean Sequence of the solid solution's minerals, and each
        /// subrange adds (index + 1) × 0.00001 so subranges sort right after it in definition
        /// order. Minerals at 10 and 12 give 11, and the second subrange gets 11.00002. A range not
        /// found in the definition gets index -1 and so shares the entire range's value. A solid
        /// solution with no minerals makes Average throw.
        /// </summary>
        private double GenerateSequenceNumberForCompositionalRangeEntry(SolidSolutionCompositionalRangeDefinition definition, CompositionalRange range)
        {
            var averageFullSolSid = MineralsBySolidSolutionName[definition.SolidSolution.NameTypeSafe].Select(o => (double)o.Sequence).Average();
            if (range.EntireRangeFlag)
            {
                return averageFullSolSid;
            }

            var index = definition.CompositionalRanges.FindIndex(a => a.Id == range.Id);
            return averageFullSolSid + ((1 + index) * .00001);
        }

        /// <summary>
        /// Each catalogue entry becomes a solid solution whose contained minerals are the end
        /// members present in mineralsById, in end-member order; the trace flag is evaluated for
        /// the given recipe and every entry starts in the Enabled default state.
        /// </summary>
        private static List<SolidSolutionEntry> ConstructSolidSolutionEntries(IReadOnlyList<ISolidSolution> solidSolutions, RecipeId recipeId, IReadOnlyDictionary<MineralId, MineralDatabaseEntry> mineralsById)
        {
            var solidSolutionEntries = new List<SolidSolutionEntry>();
            foreach (var solutionCatalogEntry in solidSolutions)
            {
                var containedMineralEntries =
                    solutionCatalogEntry.EndMembers
                        .Where(m => mineralsById.Keys.Contains(m))
                        .Select(m => mineralsById[m])
                        .ToList();

                var isTrace = solutionCatalogEntry.IsTraceMineralForRecipe(recipeId);

                var defaultState = SolidSolutionEntry.SolidSolutionDefaultState.Enabled;
                var solidSolutionEntry = new SolidSolutionEntry(solutionCatalogEntry.Id, solutionCatalogEntry.NameTypeSafe, containedMineralEntries, false, isTrace, defaultState);

                solidSolutionEntries.Add(solidSolutionEntry);
            }
            return solidSolutionEntries;
        }

        /// <summary>
        /// Carries the copied concentrations after shared end members have been halved, together
        /// with the solid solutions found for the composition, from the halving step to
        /// ProportionOfSolidSolution.
        /// </summary>
        private struct SharedSolidSolutionMinerals
        {
            public Dictionary<MineralVariationId, double> UnprocessedMineralVariations;
            public List<SolidSolutionEntry> KnownSolidSolutions;
        }
    }
}
