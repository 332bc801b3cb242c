/*
 * Declares a mineral classification catalogue and two helpers. IMineralDatabase indexes minerals,
 * variations, solid solutions and compositional ranges by typed id and name, tracks which
 * compositional ranges are enabled, blends colours and converts variation proportions into
 * solid-solution or mineral proportions. Its content is set all at once through ReInitialise.
 * IMineralEndMemberClamp holds settings for assigning corner compositions to end members.
 * IStreamingDatabaseBulkWriter is a disposable sink that takes entities in ranges.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Welteren.Utils.Common.Geometry;
using Welteren.Utils.Common.QSUtils;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    public interface IMineralDatabase
    {
        IEnumerable<QSElement> AllAvailableElements { get; }
        Guid Id { get; }
        bool IsLoaded { get; }
        Dictionary<string, double> MaxCustomPropertyValues { get; }
        IEnumerable<MineralDatabaseEntry> Minerals { get; }
        /// <summary>
        /// ReInitialise receives a definition of this same type as its background argument.
        /// </summary>
        SolidSolutionCompositionalRangeDefinition BackgroundMineralDefinition { get; }
        /// <summary>
        /// MineralsById and CompositionalRangesById are typed as read-only views, whereas
        /// MineralsBySolidSolutionName is a mutable IDictionary whose values are read-only lists.
        /// </summary>
        IReadOnlyDictionary<MineralId, MineralDatabaseEntry> MineralsById { get; }
        IReadOnlyDictionary<SolidSolutionCompositionalRangeId, CompositionalRangeEntry> CompositionalRangesById { get; }
        IDictionary<SolidSolutionName, IReadOnlyList<MineralDatabaseEntry>> MineralsBySolidSolutionName { get; }
        IEnumerable<SolidSolutionName> SolidSolutionNames { get; }
        IEnumerable<SolidSolutionName> SolidSolutionNamesEnabledByDefault { get; }
        /// <summary>
        /// Sets the enabled compositional ranges from a list. GetEnabledCompositionalRanges reads
        /// them back, and SetAllCompositionalRangesEnabled is the bulk alternative.
        /// </summary>
        void SetEnabledCompositionalRanges(IReadOnlyList<SolidSolutionCompositionalRangeId> compositionalRanges);
        IReadOnlyList<SolidSolutionCompositionalRangeId> GetEnabledCompositionalRanges();
        /// <summary>
        /// Both name sets are typed as mutable HashSet rather than as a read-only view.
        /// </summary>
        HashSet<SolidSolutionName> SolidSolutionNamesForSpatialReduction { get; }
        HashSet<SolidSolutionName> SolidSolutionNamesForTraceAmounts { get; }
        IEnumerable<MineralDatabaseVariation> Variations { get; }
        IReadOnlyDictionary<MineralVariationId, MineralDatabaseVariation> VariationsById { get; }

        /// <summary>
        /// Produces one colour from composition results paired with compositional range ids. The
        /// colour for unclassified pixels is exposed separately through UnclassifiedColour.
        /// </summary>
        Color GetBlendedColour(IEnumerable<KeyValuePair<SolidSolutionCompositionalRangeId, CompositionResult>> mineralConcentrations);
        /// <summary>
        /// Overloaded to resolve an entry from either a mineral id or a variation id.
        /// GetMineralVariationId goes the other way and returns a sequence of variation ids for an
        /// entry.
        /// </summary>
        MineralDatabaseEntry GetMineralEntry(MineralId mineralId);
        MineralDatabaseEntry GetMineralEntry(MineralVariationId mineralVariation);
        IEnumerable<MineralVariationId> GetMineralVariationId(MineralDatabaseEntry entry);
        /// <summary>
        /// Follows the Try pattern: the bool result reports whether a mineralId was found for the
        /// raw guid.
        /// </summary>
        bool TryGetMineralId(Guid rawMineralGuid, out MineralId mineralId);
        IEnumerable<CompositionalRangeEntry> GetSolidSolutionsAtReportingLevel(string description, MineralDatabaseHierarchy.ReportingLevel level);
        IEnumerable<CompositionalRangeEntry> GetCompositionlalRanges(IEnumerable<SolidSolutionCompositionalRangeId> ids);
        IEnumerable<SolidSolutionCompositionalRangeId> GetMineralsInSolidSolutions(IEnumerable<SolidSolutionName> solidSolutions);
        /// <summary>
        /// Returns one solid solution's proportion as a double for the given variation proportions.
        /// The flag asks for compositions lying close to end members to be clamped.
        /// </summary>
        double ProportionOfSolidSolution(SolidSolutionName solidSolution, IEnumerable<KeyValuePair<MineralVariationId, double>> mineralCompositions, bool clampCompositionsNearEndMembers);
        Dictionary<SolidSolutionName, double> GetSolidSolutionProportions(IEnumerable<KeyValuePair<MineralVariationId, double>> rawVariationComposition);
        /// <summary>
        /// Reinitialises the whole content in one call from solid solutions, range definitions,
        /// variations, property maxima, the unclassified colour and density, the unknown mineral,
        /// the background definition, a recipe, assays and sum-spectrum metadata.
        /// </summary>
        void ReInitialise(IReadOnlyList<ISolidSolution> solidSolutions,
            IReadOnlyList<SolidSolutionCompositionalRangeDefinition> solidSolutionCompositionalRanges,
            IReadOnlyList<MineralDatabaseVariation> variations,
            Dictionary<string, double> maxCustomPropertyValues,
            Color unclassifiedColour,
            double unclassifiedDensity,
            MineralId unknownMineral,
            SolidSolutionCompositionalRangeDefinition background,
            RecipeId recipeId,
            IReadOnlyList<CompositionalRangeAssay> compositionalRangeAssays,
            IReadOnlyList<SumSpectrumMetadata> sumSpectraMetadata);
        bool SolidSolutionIsEnabledByDefault(SolidSolutionName solidSolutionName);
        List<SolidSolutionEntry> SolidSolutionsEncompassingClassification(IEnumerable<KeyValuePair<MineralVariationId, double>> classification);
        Color UnclassifiedColour { get; }
        double UnclassifiedDensity { get; }
        /// <summary>
        /// Takes only the variations, the range definitions and the unclassified colour and
        /// density, a subset of the arguments that ReInitialise takes.
        /// </summary>
        void UpdateColoursAndProperties(
            IReadOnlyList<MineralDatabaseVariation> mineralDatabaseVariations,
            IReadOnlyList<SolidSolutionCompositionalRangeDefinition> solidSolutionCompositionalRanges,
            Color unclassifiedColour,
            double unclassifiedDensity);
        SolidSolutionEntry GetSolidSolution(SolidSolutionName name);
        MineralId UnclassifiedMineralId { get; }
        /// <summary>
        /// Rekeys variation proportions by mineral id instead of variation id. GetMineralId maps a
        /// single variation id on its own.
        /// </summary>
        Dictionary<MineralId, double> GroupVariationsByMineralId(IEnumerable<KeyValuePair<MineralVariationId, double>> mineralVariationProportions);
        MineralId GetMineralId(MineralVariationId variationId);
        IDictionary<SolidSolutionName, SolidSolutionCompositionalRangeDefinition> SolidSolutionCompositionalRanges { get; }
        IDictionary<SolidSolutionName, List<SolidSolutionCompositionalRangeId>> SolidSolutionCompositionalRangeIds { get; }
        /// <summary>
        /// Looks up an entry by raw guid and returns it directly, not as a bool with an out value.
        /// </summary>
        CompositionalRangeEntry TryGetCompositionalRangeEntry(Guid rawGuid);

        void SetAllCompositionalRangesEnabled();

        IEnumerable<SolidSolutionEntry> GetSolidSolutionsForEndMember(MineralId mineralId);
        /// <summary>
        /// Takes an int-keyed assay for a single compositional range id, whereas ReInitialise takes
        /// assays as a list.
        /// </summary>
        void UpdateElementAssay(SolidSolutionCompositionalRangeId id, IReadOnlyDictionary<int, double> assay);
    }
    /// <summary>
    /// The mineral database is passed into these methods as an argument instead of being held by
    /// the clamp.
    /// </summary>
    public interface IMineralEndMemberClamp
    {
        /// <summary>
        /// If 'Active' is 'true' then compositions that are found to be sufficiently close to an end-member, will be instead 
        /// assigned 100% to the nearby end-member.  Compositions NOT found while this is active are assigned to the background
        /// classification.
        /// </summary>
        bool Active { get; set; }

        /// <summary>
        /// A number between 0-100 as a percentage, following percentage-format.
        /// </summary>
        double SharedEndMemberConcentrationThreshold { get; set; }

        void SetEnabledSolidSolutionsFromDefaults(IMineralDatabase mineralDatabase);
        void SetPreferredSolidSolutionsFromBruceLee(IMineralDatabase _mineralDatabase, Dictionary<SolidSolutionCompositionalRangeId, double> relativeImportance);

        /// <returns>
        /// True if the 'mineralVriationComposition' has been changed to comply with the active mineral definitions.
        /// In this case we also return the 'solidSolutionComposition'.  It is possible that none of the 'mineral variation'
        /// proportions were modified, but the solid solution proportions were.
        /// 
        /// if result is false, then 'solidSolutionComposition' will not be set (it is null), and 'mineralVriationComposition' contains
        /// the un-modified input map.
        /// </returns>
        bool ConvertCornerCompositionToPreferredSolidSolution(Dictionary<MineralVariationId, double> mineralVriationComposition, Dictionary<SolidSolutionName, double> solidSolutionComposition);
    }
    /// <summary>
    /// IBatchEntityWriter.StreamEntitiesToDatabase returns this type, and whoever obtains it must
    /// dispose it.
    /// </summary>
    public interface IStreamingDatabaseBulkWriter<T> : IDisposable
    {
        void AddRange(IEnumerable<T> entities);
    }
}
