/*
 * Defines the persisted Recipe entity: the analysis settings, each with a default and a
 * data-annotation range, plus a list of rule sets that each point at one Mineral.
 * GetRecipeSolidSolutions builds a per-recipe map of solid solutions in a fixed order. First it
 * takes series solid solutions that have at least two end members in the recipe, then one
 * non-series solid solution for each remaining mineral. It then drops entries whose minerals are a
 * subset of another entry, and finally adds Unclassified. The per-configuration queries pair each
 * mineral with its spectrum for a SEM configuration, where a missing spectrum marks the mineral as
 * synthetic. RuleSetValidation and GetErrorsAndWarnings use these queries to report duplicates and
 * other problems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models.Validation;
using Welteren.BasicTypes.Extensions;
using Welteren.BasicTypes.Models.Validation;
using Welteren.Utils.Common;
using Welteren.Utils.Common.ColorHelpers;
using Welteren.Utils.Common.Validation;
using Color = Welteren.Utils.Common.ColorHelpers.Color;
using AggregateValidationResult = Rendario.Applications.SelveLix.BasicTypes.Models.Validation.AggregateValidationResult;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    /// <summary>
    /// Entity mapped to the Recipe table; as a RecipeId.IIdSource it passes itself to the RecipeId
    /// returned by Id.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("Recipe")]
    public class Recipe : DataModelValidationBase, RecipeId.IIdSource
    {
        /// <summary>
        /// Chains to the parameterless constructor first so RuleSets is an empty list before the
        /// defaults below are set; every default lies inside its property's Range attribute.
        /// </summary>
        public Recipe(string name, Palette categoryPalette, ElementPalette elementPalette) : this()
        {
            Name = name;
            CategoryPalette = categoryPalette;
            ElementPalette = elementPalette;

            PreferFewerMineralsPerPixel = 0.8f;

            UnclassifiedSpectralMatchThreshold = 80f;
            OxygenImportance = 13.5f;
            LongAcquisitionMinimumPhotons = 10_000;
            // Copies the value 80 at construction time; later changes to either threshold do not
            // affect the other.
            LongAcquisitionSpectralMatchThreshold = UnclassifiedSpectralMatchThreshold;
            MineralsPerPixel = 2;

            MinimumMineralConcentration = 10;

            GlobalMineralListReduction = true;
            GlobalMinBulkConcentration = 0.01f;
            // Assigns the hex string directly rather than going through UnclassifiedColour, so
            // both property-changed notifications come from the string setter.
            UnclassifiedColourString = new Color(255, 192, 0, 255).ToHexString();

            UnclassifiedDensity = 1;

            LowCountPhotonThreshold = 1000;
            RemoveLowCountXrays = false;
        }

        /// <summary>
        /// Used by UnclassifiedColour whenever no colour string is stored.
        /// </summary>
        private Func<Color> getTransparentColor = () => System.Drawing.Color.Transparent.FromWinformsColorToCommon();

        /// <summary>
        /// Leaves every setting at its type default (null floats, zero ints, false bools), so
        /// MineralsPerPixel is 0 and outside its 1..3 range until a value is loaded or set.
        /// </summary>
        [Obsolete] // EF constructor
        public Recipe()
        {
            RuleSets = new List<RuleSet>();
        }

        public override string ToString()
        {
            // Counts rule sets as minerals, because each rule set carries exactly one Mineral.
            return $"Recipe: {Name} with {RuleSets.Count} minerals";
        }

        #region Properties
        
        /// <summary>
        /// Builds a new RecipeId around this instance on every read.
        /// </summary>
        public RecipeId Id => new RecipeId(this);

        private string _name;

        public virtual string Name
        {
            get { return _name; }
            set
            {
                // Ordinal comparison; when the name is unchanged no PropertyChanged is raised, and
                // the other notifying setters in this class follow the same pattern.
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged(nameof(Name));


            }
        }

        private Guid _elementPaletteId;

        public virtual Guid ElementPalette_Id
        {
            get { return _elementPaletteId; }
            set
            {
                if (_elementPaletteId == value)
                {
                    return;
                }

                _elementPaletteId = value;
                RaisePropertyChanged(nameof(ElementPalette_Id));


            }
        }

        private ElementPalette _elementPalette;

        /// <summary>
        /// Ties this navigation to ElementPalette_Id; setting the navigation does not update the
        /// Guid property here.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ElementPalette_Id")]
        public virtual ElementPalette ElementPalette
        {
            get { return _elementPalette; }
            set
            {
                // Static object.Equals tolerates null on either side and otherwise uses the
                // palette's own equality.
                if (Equals(_elementPalette, value))
                {
                    return;
                }

                _elementPalette = value;
                RaisePropertyChanged(nameof(ElementPalette));


            }
        }

        private Guid _categoryPalette_Id;

        public virtual Guid CategoryPalette_Id
        {
            get { return _categoryPalette_Id; }
            set
            {
                if (_categoryPalette_Id == value)
                {
                    return;
                }

                _categoryPalette_Id = value;
                RaisePropertyChanged(nameof(CategoryPalette_Id));


            }
        }

        private Palette _categoryPalette;

        /// <summary>
        /// Ties this navigation to CategoryPalette_Id in the same way as the element palette.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CategoryPalette_Id")]
        public virtual Palette CategoryPalette
        {
            get { return _categoryPalette; }
            set
            {
                if (Equals(_categoryPalette, value))
                {
                    return;
                }

                _categoryPalette = value;
                RaisePropertyChanged(nameof(CategoryPalette));


            }
        }

        /// <summary>
        /// Validated by RuleSetValidation, which receives this list and a context whose
        /// ObjectInstance must be the Recipe. The list has no setter and is created by the
        /// parameterless constructor.
        /// </summary>
        [CustomValidation(typeof(Recipe), nameof(RuleSetValidation))]
        public virtual List<RuleSet> RuleSets { get; }

        /// <summary>
        /// returns a set of solid solution, which themselves contain information about the minerals required to be synthetically created
        /// in the recipe. This list is in addition to the "regular" minerals in the recipe
        /// </summary>
        public IDictionary<SolidSolutionName, RecipeSolidSolution> GetRecipeSolidSolutions(IEnumerable<SolidSolution> globalSolidSolutionsDefined)
        {
            // Step one collects series solid solutions with two or more end members present,
            // together with each recipe mineral's id, name and a flag saying whether a series
            // already covers it.
            var (solidSolutionsInRecipe, allMineralsInRecipe) = GetSolidSolutionsWithTwoOrMoreEndMembers(globalSolidSolutionsDefined, RuleSets);

            // Fills in, in place, one non-series solid solution for each mineral that is still
            // uncovered, and throws if such a mineral does not have exactly one match.
            AddMineralsNotExplicitlyInSolidSolution(globalSolidSolutionsDefined, solidSolutionsInRecipe, allMineralsInRecipe, RuleSets);
            // Returns a new dictionary and replaces the local reference, so entries added
            // afterwards are never considered for subset removal.
            solidSolutionsInRecipe = RemovePartialSolidSolutionsThatAreSubsetsOfOtherSolidSolutions(solidSolutionsInRecipe);


            // First throws InvalidOperationException if the global list has no Unclassified solid
            // solution.
            var unclassifiedSolidSolution = globalSolidSolutionsDefined
                .Where(ss => ss.NameTypeSafe == SolidSolutionName.Unclassified).First();

            // Overwrites any existing Unclassified entry, using all of its end members, marked as
            // not trace and with all end members present.
            solidSolutionsInRecipe[unclassifiedSolidSolution.NameTypeSafe] = new RecipeSolidSolution(
                unclassifiedSolidSolution,
                unclassifiedSolidSolution.ListEndMembers,
                isSolidSolutionTrace: false,
                true);

            return solidSolutionsInRecipe;
        }

        /// <summary>
        /// Groups rule-set minerals by every solid solution each mineral lists. A mineral in two
        /// solid solutions appears under both keys. RuleSetValidation uses this map for its name
        /// and missing-member checks.
        /// </summary>
        [Obsolete]
        private IDictionary<SolidSolution, List<Mineral>> SolidSolutionsOverridden => RuleSets
            .SelectMany(ruleSet =>
             ruleSet.Mineral.ListSolidSolutions.Select(ss => Tuple.Create(ss, ruleSet.Mineral))
            ).GroupBy(o => o.Item1, o => o.Item2)
            .ToDictionary(o => o.Key, o => o.Select(p => p).ToList());

        /// <summary>
        /// Distinct collapses configurations by SemConfigurationComparer; the HashSet built
        /// afterwards uses the default equality of ISemConfiguration.
        /// </summary>
        public ISet<ISemConfiguration> PossibleRecipeConfigurations =>
            new HashSet<ISemConfiguration>(RuleSets
                .SelectMany(rs => rs.Mineral.ListSpectrum.Select(spectrum => spectrum.SystemConfig))
                .Distinct(new SemConfigurationComparer())
                .ToList());

        /// <summary>
        /// Returns the member name from an expression such as () =&gt; Name.
        /// </summary>
        private static string GetMemberName<T>(System.Linq.Expressions.Expression<System.Func<T>> f)
            => ExpressionExtensions.GetMemberInfo(f).Name;

        #region recipe Properties

        /// <summary>
        /// Required rejects null for these nullable settings. Protected auto-setters raise no
        /// PropertyChanged, unlike the backing-field properties.
        /// </summary>
        [Required(ErrorMessage = "The value for property Prefer Fewer Minerals/Pixel is required"),
         Range(0d, 1d, ErrorMessage = "Property Prefer Fewer Minerals/Pixel is invalid: the value is expected to be between 0 and 1")]
        public virtual float? PreferFewerMineralsPerPixel { get; protected set; }

        [Required(ErrorMessage = "The value for property Unclassified Spectral Match Threshold is required"),
         Range(0d, 100d, ErrorMessage = "Property Unclassified Spectral Match Threshold is invalid: the value is expected to be between 0 and 100")]
        public virtual float? UnclassifiedSpectralMatchThreshold { get; protected set; }

        [Required(ErrorMessage = "The value for property Oxygen Importance is required"),
         Range(0d, 100d, ErrorMessage = "Property Oxygen Importance is invalid: the value is expected to be between 0 and 100")]
        public virtual float? OxygenImportance { get; protected set; }

        private int _longAcquisitionMinimumPhotons;

        /// <summary>
        /// The range runs up to 1e9 on an int property, and the constructor default is 10,000.
        /// </summary>
        [Required(ErrorMessage = "The value for property Long Acquisition Minimum Photons is required"),
         Range(0d, 1e9, ErrorMessage = "Property Long Acquisition Minimum Photons is invalid: the value is expected to be between 0 and 1 billion")]
        public virtual int LongAcquisitionMinimumPhotons
        {
            get { return _longAcquisitionMinimumPhotons; }
            set
            {
                if (_longAcquisitionMinimumPhotons == value)
                {
                    return;
                }

                _longAcquisitionMinimumPhotons = value;
                RaisePropertyChanged(nameof(LongAcquisitionMinimumPhotons));


            }
        }

        [Required(ErrorMessage = "The value for property Long Acquisition Spectral Match Threshold is required"),
         Range(0d, 100d, ErrorMessage = "Property Long Acquisition Spectral Match Threshold is invalid: the value is expected to be between 0 and 100")]
        public virtual float? LongAcquisitionSpectralMatchThreshold { get; protected set; }

        private int _mineralsPerPixel;

        /// <summary>
        /// Allowed values are 1, 2 or 3; the constructor sets 2.
        /// </summary>
        [Required(ErrorMessage = "The value for property Minerals per pixel is required"),
         Range(1, 3, ErrorMessage = "Property Minerals per pixel is invalid: the value is expected to be between 1 and 3")]
        public virtual int MineralsPerPixel
        {
            get { return _mineralsPerPixel; }
            set
            {
                if (_mineralsPerPixel == value)
                {
                    return;
                }

                _mineralsPerPixel = value;
                RaisePropertyChanged(nameof(MineralsPerPixel));


            }
        }

        [Required(ErrorMessage = "The value for property Minimum Mineral Concentration is required"),
         Range(0d, 100d, ErrorMessage = "Property Minimum Mineral Concentration is invalid: the value is expected to be between 0 and 100")]
        public virtual float? MinimumMineralConcentration { get; protected set; }

        private bool _globalMineralListReduction;

        /// <summary>
        /// Has no validation attributes; the constructor sets it to true.
        /// </summary>
        public virtual bool GlobalMineralListReduction
        {
            get { return _globalMineralListReduction; }
            set
            {
                if (_globalMineralListReduction == value)
                {
                    return;
                }

                _globalMineralListReduction = value;
                RaisePropertyChanged(nameof(GlobalMineralListReduction));


            }
        }

        private bool _removeLowCountXrays;

        /// <summary>
        /// Has no validation attributes; the constructor sets it to false.
        /// </summary>
        public virtual bool RemoveLowCountXrays
        {
            get { return _removeLowCountXrays; }
            set
            {
                if (_removeLowCountXrays == value)
                {
                    return;
                }

                _removeLowCountXrays = value;
                RaisePropertyChanged(nameof(RemoveLowCountXrays));
            }
        }

        [Required(ErrorMessage = "The value for property Minimum Bulk Concentration is required"),
         Range(0d, 100d, ErrorMessage = "Property Minimum Bulk Concentration is invalid: the value is expected to be between 0 and 100")]
        public virtual float? GlobalMinBulkConcentration { get; protected set; }

        private double _lowCountPhotonThreshold;

        /// <summary>
        /// Range 0..5000 on a double; the constructor sets 1000.
        /// </summary>
        [Required(ErrorMessage = "The value for property Low Count Photon Threshold is required"),
         Range(0, 5000, ErrorMessage = "Property Low Count Photon Threshold is invalid: the value is expected to be between 0 and 5000")]
        public virtual double LowCountPhotonThreshold
        {
            get { return _lowCountPhotonThreshold; }
            set
            {
                if (_lowCountPhotonThreshold == value)
                {
                    return;
                }

                _lowCountPhotonThreshold = value;
                RaisePropertyChanged(nameof(LowCountPhotonThreshold));


            }
        }

        /// <summary>
        /// Has no validation attributes; the constructor sets 1.
        /// </summary>
        public virtual double? UnclassifiedDensity { get; protected set; }

        /// <summary>
        /// Not mapped to a column; it is derived from UnclassifiedColourString, and a null string
        /// reads as transparent.
        /// </summary>
        [NotMapped] // internal use only
        public Color UnclassifiedColour
        {
            get
            {
                if (UnclassifiedColourString == null)
                {
                    return getTransparentColor();
                }

                return UnclassifiedColourString.GetCommonColor();
            }
            set
            {
                // Compares with the current getter value, so assigning transparent while the
                // string is null is treated as no change and leaves the string null.
                if (Equals(UnclassifiedColour, value))
                {
                    return;
                }

                // The string setter already raises notifications for both UnclassifiedColour and
                // UnclassifiedColourString.
                UnclassifiedColourString = value.ToHexString();
                RaisePropertyChanged(nameof(UnclassifiedColour));

            }
        }

        private string _unclassifiedColour;

        /// <summary>
        /// Stores the hex text in the column named UnclassifiedColour, which is the persisted form
        /// of the colour.
        /// </summary>
        [Column(nameof(UnclassifiedColour))]
        [Obsolete] // internal use only
        public virtual string UnclassifiedColourString
        {
            get { return _unclassifiedColour; }
            protected set
            {
                if (string.Equals(_unclassifiedColour, value, StringComparison.Ordinal))
                {
                    return;
                }

                _unclassifiedColour = value;
                RaisePropertyChanged(nameof(UnclassifiedColour));
                RaisePropertyChanged(nameof(UnclassifiedColourString));

            }
        }
        #endregion

        #endregion

        public IList<Tuple<Mineral, MineralReferenceSpectrum>> GetMineralsAndSpectraForConfiguration(ISemConfiguration configuration)
        {
            return GetMineralsAndSpectraForConfiguration(RuleSets, configuration);
        }

        /// <summary>
        /// Returns one tuple per rule set, in list order. Item2 is the single spectrum whose
        /// SystemConfig IsIdenticalTo the configuration, or null if none matches, and a null Item2
        /// is how later methods identify synthetic minerals. SingleOrDefault throws if a mineral
        /// has two identical-config spectra.
        /// </summary>
        public static IList<Tuple<Mineral, MineralReferenceSpectrum>> GetMineralsAndSpectraForConfiguration(List<RuleSet> ruleSets, ISemConfiguration configuration)
        {
            var ret = ruleSets.Select(ruleSet =>
                 Tuple.Create(ruleSet.Mineral, ruleSet.Mineral.ListSpectrum.SingleOrDefault(s =>
                     s.SystemConfig.IsIdenticalTo(configuration)))).ToList();
            foreach (var mineralAndSpectrum in ret)
            {
                _ = mineralAndSpectrum.Item1.NameCached; // force it to be evaluated before we return it
            }

            return ret;
        }

        /// <summary>
        /// Keeps minerals that have a real spectrum for the configuration and groups them by a Guid
        /// built from the spectrum contents. Only groups of two or more are kept, and names are
        /// ordered by Position. Example: A at Position 2 and B at Position 1 with identical spectra
        /// give one entry mapping that Guid to [B, A].
        /// </summary>
        public IDictionary<Guid, List<string>> GetDuplicateNonSyntheticMineralsAndSpectraForConfiguration(ISemConfiguration configuration)
        {
            return GetMineralsAndSpectraForConfiguration(configuration)
                .Where(m => m.Item2 != null)
                .Select(m => new
                {
                    Mineral = m.Item1,
                    SpectrumChannelGuidHash = SpectrumChannelGuidFactory.CreateGuidFromContents(m.Item2)
                })
                .GroupBy(n => n.SpectrumChannelGuidHash).Where(n => n.Count() > 1)
                .ToDictionary(n => n.Key, n => n
                                  .OrderBy(m => m.Mineral.Position).Select(m => m.Mineral.Name).ToList());
        }

        /// <summary>
        /// Does the same for synthetic minerals (no spectrum), grouping them by a hash of their
        /// chemistry instead of spectrum contents.
        /// </summary>
        public IDictionary<string, List<string>> GetDuplicateSyntheticMineralsAndSpectraForConfiguration(ISemConfiguration configuration)
        {
            return GetMineralsAndSpectraForConfiguration(configuration)
                .Where(m => m.Item2 == null)
                .Select(m => new
                {
                    Mineral = m.Item1,
                    ChemistryHash = SpectrumChannelGuidFactory.CreateGuidChemistry(m.Item1)
                })
                .GroupBy(n => n.ChemistryHash).Where(n => n.Count() > 1)
                .ToDictionary(n => n.Key
                              , n => n.OrderBy(m => m.Mineral.Position)
                                  .Select(m => m.Mineral.Name).ToList());
        }

        /// <summary>
        /// Optionally validates every rule set's mineral first, then runs base.Validate, and
        /// returns ValidationMessage.Success.
        /// </summary>
        public ValidationMessage Validate(ISemConfiguration semConfiguration = null, bool includeMineralValidation = false)
        {
            if (includeMineralValidation)
            {
                RuleSets.ForEach(x => x.Mineral.Validate());
            }

            base.Validate();


            return ValidationMessage.Success;
        }

        /// <summary>
        /// Yields the recipe's own messages first, followed by each rule set's messages in RuleSets
        /// order.
        /// </summary>
        public override IEnumerable<ValidationMessage> GetErrorsAndWarnings()
        {
            return base
                .GetErrorsAndWarnings()
                .Concat(
                    RuleSets
                        .SelectMany(x => x.GetErrorsAndWarnings()));
        }

        /// <summary>
        /// Throws ArgumentException unless the validated object is a Recipe.
        /// Configuration-dependent checks run only when the context can supply an
        /// ISemConfigurationService. Returns ValidationResult.Success when no message was
        /// collected, otherwise an aggregate of all messages.
        /// </summary>
        public static ValidationResult RuleSetValidation(List<RuleSet> ruleSets, ValidationContext context)
        {
            var validationResults = new List<ValidationMessage>();

            if (!(context.ObjectInstance is Recipe recipe))
            {
                throw new ArgumentException("Expected context object to be a recipe");
            }

            var allMinerals = ruleSets.Select(x => x.Mineral).ToList();

            var minerals = allMinerals;
            // An empty recipe returns at once with only this message, skipping every later check.
            var mineralRequiredValidation = RecipeValidation.ValidateAtLeastOneMineralInRecipe(minerals, context);
            if (mineralRequiredValidation != null)
            {
                validationResults.Add(mineralRequiredValidation);
                return new AggregateValidationResult(validationResults);
            }


            validationResults.AddRange(RecipeValidation.ValidateDuplicateNameOnMinerals(recipe, allMinerals));
            validationResults.AddRange(RecipeValidation.ValidateDuplicateNameOnSolutionSolutions(recipe, recipe.SolidSolutionsOverridden.Keys));

            // GetService can return null, in which case the synthetic-spectra and duplicate checks
            // are skipped.
            var configurationsSupported = (ISemConfigurationService)context.GetService(typeof(ISemConfigurationService));
            if (configurationsSupported != null)
            {
                var supportedConfigurations = configurationsSupported.SupportedConfigurations().ToList();

                validationResults.AddRange(RecipeValidation.ValidateSyntheticSpectraBeingUsed(supportedConfigurations, recipe));
                validationResults.AddRange(RecipeValidation.ValidateDuplicateRealSpectra(supportedConfigurations, recipe));

                validationResults.AddRange(RecipeValidation.ValidateDuplicateSyntheticChemistry(supportedConfigurations, recipe));
            }

            validationResults.AddRange(RecipeValidation.ValidateMissingMineralsInSolidSolutions(recipe.SolidSolutionsOverridden, minerals));
            validationResults.AddRange(RecipeValidation.ValidateMineralsWithZeroDensity(minerals));

            if (validationResults.Any()) return new AggregateValidationResult(validationResults);
            return ValidationResult.Success;
        }

        /// <summary>
        /// Returns only synthetic minerals (no spectrum for the configuration), sorted by Position.
        /// </summary>
        public IList<Tuple<Mineral, MineralReferenceSpectrum>> GetSyntheticMineralsAndSpectraForConfiguration(ISemConfiguration configuration)
        {
            return GetMineralsAndSpectraForConfiguration(configuration)
                .Where(m => m.Item2 == null)
                .OrderBy(m => m.Item1.Position).ToList();
        }

        public bool ContainsSyntheticMinerals(ISemConfiguration configuration) => GetSyntheticMineralsAndSpectraForConfiguration(configuration).Any();

        /// <summary>
        /// Compares every ordered pair (i, j) and marks j for removal when all of j's minerals are
        /// in i's. Pairs where either side is already marked are skipped, so of two solid solutions
        /// with the same minerals only the later-enumerated one goes. Example: A{x,y,z} and B{x,y}
        /// remove B. Two entries both {x,y} remove index 1, because i=0 is checked first.
        /// </summary>
        private static Dictionary<SolidSolutionName, RecipeSolidSolution> RemovePartialSolidSolutionsThatAreSubsetsOfOtherSolidSolutions(IReadOnlyDictionary<SolidSolutionName, RecipeSolidSolution> solidSolutionsInRecipe)
        {
            var initialSolidSolutions = solidSolutionsInRecipe.Keys.ToList();
            var indicesOfSolutionsToRemove = new HashSet<int>();
            for (var i = 0; i < initialSolidSolutions.Count; ++i)
            {
                var possibleSubsetSolidSolution = initialSolidSolutions[i];
                for (var j = 0; j < initialSolidSolutions.Count; ++j)
                {
                    if (i == j || indicesOfSolutionsToRemove.Contains(i) || indicesOfSolutionsToRemove.Contains(j)) continue;
                    if (AreAllSolidSolutionEndMembersPartOfOtherSolidSolution(initialSolidSolutions[j], possibleSubsetSolidSolution, solidSolutionsInRecipe))
                    {
                        indicesOfSolutionsToRemove.Add(j);
                    }
                }
            }
            var solidSolutionsToRemove = indicesOfSolutionsToRemove.Select(i => initialSolidSolutions[i]).ToList();

            // The result keeps the original enumeration order minus the removed keys, with values
            // taken from the input dictionary.
            return initialSolidSolutions.Except(solidSolutionsToRemove).ToList()
                                  .ToDictionary(s => s, s => solidSolutionsInRecipe[s]);
        }
        /// <summary>
        /// True when every mineral id of the first solid solution is in the second; an entry with
        /// no minerals is therefore a subset of any other.
        /// </summary>
        private static bool AreAllSolidSolutionEndMembersPartOfOtherSolidSolution(
        SolidSolutionName possibleSubsetSolidSolution,
        SolidSolutionName possibleEnclosingSolidSolution,
        IReadOnlyDictionary<SolidSolutionName, RecipeSolidSolution> solidSolutionsInRecipe)
        {
            var mineralIds = new HashSet<MineralId>(solidSolutionsInRecipe[possibleEnclosingSolidSolution]
                                                          .Minerals.Select(mineral => mineral.Id));
            return !solidSolutionsInRecipe[possibleSubsetSolidSolution]
                   .Minerals.Select(mineral => mineral.Id).ToList().Where(mineralId => !mineralIds.Contains(mineralId)).Any();
        }

        private static Tuple<Dictionary<SolidSolutionName, RecipeSolidSolution>, Dictionary<MineralId, Tuple<string, bool>>> GetSolidSolutionsWithTwoOrMoreEndMembers
        (IEnumerable<SolidSolution> globalSolidSolutionsDefined, List<RuleSet> ruleSets)
        {
            // ToDictionary throws ArgumentException if two rule sets share a mineral id.
            var mineralIdToMineralName = ruleSets.ToDictionary(x => x.Mineral.Id, x => x.Mineral.NameCached);
            var solidSolutionsInRecipe = new Dictionary<SolidSolutionName, RecipeSolidSolution>();
            // if a mineral is not part of a solid solution in the recipe, then we will replace it with the mineral itself
            var allMineralsInRecipe = mineralIdToMineralName.ToDictionary(m => m.Key, m => Tuple.Create(m.Value, false));


            // Only series solid solutions are considered here; non-series ones are handled in
            // AddMineralsNotExplicitlyInSolidSolution.
            foreach (var ss in globalSolidSolutionsDefined.Where(ss => ss.Series))
            {
                var mineralIdsInSolidSolution = new HashSet<MineralId>(ss.ListEndMembers.Select(mineral => mineral.Id));

                var endMembersForSolidSolutionInRecipe = mineralIdsInSolidSolution.Where(m =>
                        allMineralsInRecipe.ContainsKey(m))
                    .ToList();

                // Example: series S has end members {a, b, c} and the recipe holds a, b and d. Two
                // are present, so S is added with [a, b], hasAllTheoreticalEndMembers is false,
                // and a and b are flagged, while d stays unflagged.
                if (endMembersForSolidSolutionInRecipe.Count >= 2) // At least two endmembers must be in the recipe to count as a solidsolution
                {

                    var hasAllTheoreticalEndMembers = mineralIdsInSolidSolution.All(allMineralsInRecipe.ContainsKey);
                    // The solid solution is trace if any recipe rule set whose mineral is one of
                    // its end members is marked TraceMineral.
                    var isSolidSolutionTrace = ruleSets.ToList().Where(r => mineralIdsInSolidSolution.Contains(r.Mineral.Id)).Any(r => r.TraceMineral);


                    // Keeps the solid solution's own end-member order, filtered to those present
                    // in the recipe.
                    var endMembers = ss.ListEndMembers.Where(m => endMembersForSolidSolutionInRecipe.Contains(m.Id))
                                       .ToList();
                    solidSolutionsInRecipe[ss.NameTypeSafe] = new RecipeSolidSolution(ss, endMembers,
                                                                                      isSolidSolutionTrace, hasAllTheoreticalEndMembers);

                    // A mineral can be flagged by several series; the flag only records that at
                    // least one covered it.
                    mineralIdsInSolidSolution.Where(allMineralsInRecipe.ContainsKey)
                                             .ToList()
                                             .ForEach(m => allMineralsInRecipe[m] = Tuple.Create(allMineralsInRecipe[m].Item1, true));
                }
            }

            return Tuple.Create(solidSolutionsInRecipe, allMineralsInRecipe);
        }

        /// <summary>
        /// For each unflagged mineral, finds non-series solid solutions whose first end member is
        /// that mineral. Anything other than exactly one match throws ArgumentOutOfRangeException.
        /// The entry uses all of that solid solution's end members, takes its trace flag from the
        /// mineral's rule sets, and marks all members present.
        /// </summary>
        private static void AddMineralsNotExplicitlyInSolidSolution
        (IEnumerable<SolidSolution> globalSolidSolutionsDefined, Dictionary<SolidSolutionName, RecipeSolidSolution> solidSolutionsInRecipe,
            Dictionary<MineralId, Tuple<string, bool>> allMineralsInRecipe, List<RuleSet> ruleSets)
        {
            foreach (var mineralIdAndName in allMineralsInRecipe
                                                     .Where(m => m.Value.Item2 == false)
                                                     .ToDictionary(m => m.Key, m => m.Value.Item1))
            {
                var mineralId = mineralIdAndName.Key;
                var matchingSolidSolutions = globalSolidSolutionsDefined.Where(ss => ss.Series == false)
                                                    .Where(ss => ss.ListEndMembers.Any() && ss.ListEndMembers[0].Id == mineralId)
                                                    .ToList();
                if (matchingSolidSolutions.Count != 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(globalSolidSolutionsDefined),
                                                          $"Expected to find at least 1 solid solution per mineral variety - you supplied {matchingSolidSolutions.Count} for mineral {mineralIdAndName.Value}");
                }

                var isCurrentMineralTrace = ruleSets.Where(r => mineralId == r.Mineral.Id).Any(r => r.TraceMineral);
                var theSolidSolution = matchingSolidSolutions.First();
                solidSolutionsInRecipe[theSolidSolution.NameTypeSafe] = new RecipeSolidSolution(theSolidSolution, theSolidSolution.ListEndMembers,
                                                                                                isCurrentMineralTrace, true);
            }
        }

        /// <summary>
        /// Read-only result of GetRecipeSolidSolutions. Its constructor is internal, so only code
        /// in this assembly creates it, and Minerals holds the list reference passed in.
        /// </summary>
        public class RecipeSolidSolution
        {
            internal RecipeSolidSolution(SolidSolution ss, List<Mineral> mineralsInRecipe, bool isSolidSolutionTrace, bool areAllTheoreticalEndMembersPresent)
            {
                SolidSolution = ss;
                Minerals = mineralsInRecipe;
                IsTrace = isSolidSolutionTrace;
                AreAllTheoreticalEndMembersPresent = areAllTheoreticalEndMembersPresent;
            }

            public SolidSolution SolidSolution { get; }
            public List<Mineral> Minerals { get; }
            public bool IsTrace { get; }
            public bool AreAllTheoreticalEndMembersPresent { get; }
        }
    }
}
