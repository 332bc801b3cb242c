/*
 * Handles mineral reference data for classification, spread over several namespaces. The loader
 * reads one recipe from a database context and takes element spectra from an
 * IElementSpectraService. It gives each mineral its stored spectrum or one synthesised by an
 * IMineralCalculationService, and it collects everything with the recipe's solid solutions in a
 * MineralReferenceData, whose Apply and Update methods pass those values to analysers and
 * databases. Alongside this are a live-time migration, a clamp onto a dominant solid solution, a
 * finder that finds nothing, and a tile-layer folder helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;
using Welteren.BasicTypes.EdsCalibration.PeakAlignment;

namespace SelveLixModel
{
    /// <summary>Data a measurement database should hold is missing.</summary>
    public class MissingDataException : Exception
    {
        public MissingDataException(string message) : base(message)
        {
        }
    }
}

namespace SelveLixModel.Measurements.Maps
{
    /// <summary>Where the measurement data of a tile layer lives inside a plug-in's project folder: a folder named after the first 8 characters of its Guid.</summary>
    public static class MapsDataSource
    {
        /// <summary>
        /// The first 8 characters of tileLayerGuid become a folder name under pluginProjectFolder:
        /// "0a1b2c3d-..." gives pluginProjectFolder\0a1b2c3d on Windows. A string shorter than 8
        /// characters makes Substring throw ArgumentOutOfRangeException, and two Guids that agree
        /// in those 8 characters share one folder.
        /// </summary>
        public static string GetDataPath(string pluginProjectFolder, string tileLayerGuid)
        {
            return Path.Combine(pluginProjectFolder, tileLayerGuid.Substring(0, 8));
        }
    }
}

namespace SelveLixModel.MineralDatabase
{
    /// <summary>A finder that never finds a nearby mineral: no minerals are loaded, none is closest.</summary>
    public class NearbyMineralFinderServiceAsNullOnly : INearbyMineralFinderService
    {
        /// <summary>
        /// This finder always returns null here, so callers must treat a null result as no minerals
        /// loaded.
        /// </summary>
        public ISpectraForConfiguration LoadMineralsForConfiguration(IMeltetraDbContext context, ISemConfiguration configuration)
        {
            return null;
        }

        /// <summary>
        /// Setting the error to NaN makes every comparison with it false, so a test such as error
        /// &lt; limit fails for the missing match.
        /// </summary>
        public ReferenceMineralAndSpectrum FindClosestMineralTo(IMeltetraDbContext context, Mineral mineral, ISemConfiguration configuration, out double mineralChemistryError)
        {
            mineralChemistryError = double.NaN;
            return null;
        }
    }

    /// <summary>Mineral look-ups that go through a nearby-mineral finder.</summary>
    public class MineralService
    {
        public MineralService(INearbyMineralFinderService nearbyMineralFinderService)
        {
            // The finder is stored as given, without a null check.
            NearbyMineralFinderService = nearbyMineralFinderService;
        }

        public INearbyMineralFinderService NearbyMineralFinderService { get; }
    }

    /// <summary>
    /// Mineral spectrum calculations from the reference element spectra of a configuration: live
    /// times from the elements' count rate, the Mn FWHM as the elements' mean, and synthetic mineral
    /// spectra as the element spectra weighted by the mineral's composition.
    /// </summary>
    public class MineralCalculationService : IMineralCalculationService
    {
        /// <summary>
        /// Estimates a live time for each spectrum that has none. Each element with a positive live
        /// time gives a rate of total counts divided by live time, and the rates are averaged. A
        /// spectrum's live time becomes its total counts divided by that average, but never less
        /// than its real time (0 when that is null). Example: 2000 counts in 1000 and 6000 in 2000
        /// give rates 2 and 3, averaging 2.5; a spectrum of 5000 counts with real time 1500 gets
        /// max(2000, 1500) = 2000.
        /// </summary>
        public void ComputeLiveTimesForMinerals(SystemConfiguration config, IDictionary<int, ISpectrumForClassification<long>> referenceElements, IEnumerable<MineralReferenceSpectrum> spectra)
        {
            // A null LiveTime fails the > 0 test, so .Value is safe here.
            var rates = referenceElements.Values.Where(e => e.LiveTime > 0).Select(e => e.Points.Sum() / e.LiveTime.Value).ToList();
            if (rates.Count == 0)
            {
                // With no usable element rate, every spectrum is left as it is, since Average
                // would throw on an empty list.
                return;
            }
            var countsPerMs = rates.Average();
            // Spectra that already have a live time keep it.
            foreach (var spectrum in spectra.Where(s => s.LiveTime == null))
            {
                spectrum.LiveTime = Math.Max(spectrum.TotalCounts / countsPerMs, spectrum.RealTime ?? 0);
            }
        }

        /// <summary>
        /// Takes the mean Mn FWHM over the element spectra that carry one: 0.13 and 0.15 give 0.14.
        /// The result is NaN when none does, because Average on an empty list throws.
        /// </summary>
        public double ComputeMnFwhmForElements(SystemConfiguration config, IDictionary<int, ISpectrumForClassification<long>> referenceElements)
        {
            var fwhms = referenceElements.Values.Where(e => e.MnFWHMKv.HasValue).Select(e => e.MnFWHMKv.Value).ToList();
            return fwhms.Count == 0 ? double.NaN : fwhms.Average();
        }

        /// <summary>
        /// Builds the spectrum channel by channel as a weighted sum of the elements' reference
        /// spectra, with each weight being percentage divided by 100. Components with no positive
        /// percentage, or whose element has no reference spectrum, are dropped, and the remaining
        /// weights are not rescaled. When nothing remains the result is null, which the loader
        /// reports as a mineral that could not be synthesised.
        /// </summary>
        public MineralReferenceSpectrum CreateSyntheticSpectrumForMineral(ISemConfiguration config, IDictionary<int, ISpectrumForClassification<long>> referenceElements, Mineral mineral, ReferenceMineralAndSpectrum referenceForSynthesis)
        {
            var parts = mineral.ListComponents
                .Where(c => c.Percentage > 0)
                .Select(c => new { Spectrum = referenceElements.TryGetValue(Welteren.Utils.Common.QSUtils.QSPeriodicTable.GetElement(c.ElementSymbol).AtomicNumber, out var e) ? e : null, Weight = c.Percentage.Value / 100.0 })
                .Where(p => p.Spectrum != null)
                .ToList();
            if (parts.Count == 0)
            {
                return null;
            }
            // The energy calibration, zero-peak offset, FWHM, live time and real time all come
            // from the first kept component's spectrum.
            var first = parts[0].Spectrum;
            // The length is that of the shortest element spectrum, so channels beyond it are left
            // out and the indexing below stays in range.
            var counts = new long[parts.Min(p => p.Spectrum.Points.Length)];
            for (var i = 0; i < counts.Length; i++)
            {
                // Example: 60% Si and 40% O with 100 and 50 counts in a channel give 60 + 20 = 80.
                // Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
                counts[i] = (long)Math.Round(parts.Sum(p => p.Spectrum.Points[i] * p.Weight));
            }
            // The new spectrum is marked Synthetic and linked to the mineral it was built for.
            return new MineralReferenceSpectrum(new SystemConfiguration(config), first.EnergyPerChannelKeV, first.ZeroPeakChannelOffset, counts, first.MnFWHMKv,
                MineralReferenceSpectrum.Type.Synthetic) { Mineral = mineral, LiveTime = first.LiveTime, RealTime = first.RealTime };
        }
    }
}

namespace SelveLixModel.LogicMigrations
{
    using SelveLixModel.MineralDatabase;

    /// <summary>
    /// Gives mineral reference spectra that were stored without a live time their real time, the
    /// upper bound of the live time.
    /// </summary>
    public class MineralLiveTimeLogicMigration : ILogicMigration
    {
        private readonly MineralService mineralService;

        public MineralLiveTimeLogicMigration(MineralService mineralService)
        {
            this.mineralService = mineralService;
        }

        /// <summary>
        /// Copies RealTime into LiveTime for every mineral reference spectrum that lacks a live
        /// time, and leaves spectra with no real time alone. A second run finds nothing to change,
        /// because each updated spectrum now has a live time.
        /// </summary>
        public void RunMigration(IXRayDbContext dbContext)
        {
            // ToList ends the query before the loop writes to the entities.
            var spectra = dbContext.MineralReferenceSpectra.Where(s => s.LiveTime == null && s.RealTime != null).ToList();
            foreach (var spectrum in spectra)
            {
                spectrum.LiveTime = spectrum.RealTime;
            }
            // SaveChanges is called only when at least one spectrum was changed.
            if (spectra.Count > 0)
            {
                dbContext.SaveChanges();
            }
        }
    }
}

namespace SelveLixModel.SampleProperties
{
    using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;

    /// <summary>
    /// Clamps compositions close to one solid solution onto it: when active, a solid solution whose
    /// share reaches the threshold (percent) takes the whole composition.
    /// </summary>
    public class ShrekMineralEndMemberClamp : IMineralEndMemberClamp
    {
        /// <summary>
        /// SetPreferredSolidSolutionsFromBruceLee replaces this wholesale and keeps the caller's
        /// dictionary itself, so any later changes the caller makes to it show through here.
        /// </summary>
        private Dictionary<SolidSolutionCompositionalRangeId, double> relativeImportance = new Dictionary<SolidSolutionCompositionalRangeId, double>();

        public bool Active { get; set; }

        /// <summary>
        /// This is a percentage of the composition total, with a default of 90.
        /// </summary>
        public double SharedEndMemberConcentrationThreshold { get; set; } = 90;

        /// <summary>
        /// Enables every compositional range in the given database.
        /// </summary>
        public void SetEnabledSolidSolutionsFromDefaults(IMineralDatabase mineralDatabase)
        {
            mineralDatabase.SetAllCompositionalRangesEnabled();
        }

        public void SetPreferredSolidSolutionsFromBruceLee(IMineralDatabase _mineralDatabase, Dictionary<SolidSolutionCompositionalRangeId, double> relativeImportance)
        {
            this.relativeImportance = relativeImportance;
        }

        /// <summary>
        /// Returns false and leaves the composition unchanged when the clamp is off, the
        /// composition is empty, the total is not positive, or the largest share is under the
        /// threshold. Otherwise the largest solid solution gets the whole total and every other one
        /// gets 0, so the total is kept. Example: {A 95, B 3, C 2} is 95% A and becomes {A 100, B
        /// 0, C 0}, while {A 0.8, B 0.2} is 80% and stays as it is.
        /// </summary>
        public bool ConvertCornerCompositionToPreferredSolidSolution(Dictionary<MineralVariationId, double> mineralVriationComposition, Dictionary<SolidSolutionName, double> solidSolutionComposition)
        {
            if (!Active || solidSolutionComposition.Count == 0)
            {
                return false;
            }
            var total = solidSolutionComposition.Values.Sum();
            // OrderByDescending is stable, so on a tie the key met first in the dictionary's
            // enumeration is taken as dominant.
            var dominant = solidSolutionComposition.OrderByDescending(s => s.Value).First();
            if (total <= 0 || dominant.Value / total * 100 < SharedEndMemberConcentrationThreshold)
            {
                return false;
            }
            // The keys are copied first so that the loop does not enumerate the dictionary it is
            // writing to.
            foreach (var key in solidSolutionComposition.Keys.ToList())
            {
                solidSolutionComposition[key] = key.Equals(dominant.Key) ? total : 0;
            }
            return true;
        }
    }
}

namespace Rendario.Applications.SelveLix.Database.MineralReferenceData
{
    using System.Drawing;
    using Rendario.Applications.SelveLix.BasicTypes.Models.Colour;
    using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
    using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
    using Welteren.BasicTypes.EdsCalibration;

    /// <summary>
    /// Makes loaders of a recipe's mineral reference data: the recipe's minerals with their
    /// reference spectra for the configuration (synthesised from the element spectra where the
    /// mineral has none), its solid solutions and compositional ranges, and the element spectra.
    /// </summary>
    public class MineralReferenceDataLoaderFactory : IMineralReferenceDataLoaderFactory
    {
        /// <summary>
        /// Supplies the element reference spectra for a configuration.
        /// </summary>
        private readonly IElementSpectraService elementSpectraService;
        /// <summary>
        /// Synthesises spectra for minerals that have none stored.
        /// </summary>
        private readonly IMineralCalculationService mineralCalculationService;
        private readonly INearbyMineralFinderService nearbyMineralFinderService;
        private readonly IPeakAlignmentResampler peakAlignmentResampler;

        public MineralReferenceDataLoaderFactory(IElementSpectraService elementSpectraService, IMineralCalculationService mineralCalculationService,
            INearbyMineralFinderService nearbyMineralFinderService, IPeakAlignmentResampler peakAlignmentResampler)
        {
            this.elementSpectraService = elementSpectraService;
            this.mineralCalculationService = mineralCalculationService;
            this.nearbyMineralFinderService = nearbyMineralFinderService;
            this.peakAlignmentResampler = peakAlignmentResampler;
        }

        /// <summary>
        /// Both create methods build the same kind of loader over this factory's services.
        /// </summary>
        public IMineralReferenceDataLoader CreateFromResultsDatabase() => new MineralReferenceDataLoader(this);

        public IMineralReferenceDataLoader CreateFromMineralReferenceDatabase() => new MineralReferenceDataLoader(this);

        /// <summary>
        /// The loader is nested, so it reads the factory's private services through the factory
        /// reference it holds.
        /// </summary>
        private class MineralReferenceDataLoader : IMineralReferenceDataLoader
        {
            private readonly MineralReferenceDataLoaderFactory factory;

            public MineralReferenceDataLoader(MineralReferenceDataLoaderFactory factory)
            {
                this.factory = factory;
            }

            /// <summary>
            /// Single throws when no recipe, or more than one, has recipeId's Guid. Null recipe
            /// values fall back to 0 for the bulk concentration and the match threshold, and to 1.0
            /// for the unclassified density. Element colours come from the recipe's palette, one
            /// per atomic number, and for a repeated number the first row listed wins.
            /// </summary>
            public IMineralReferenceData LoadRecipeAndComputeVariations(IMeltetraDbContext databaseContex, RecipeId recipeId, ISemConfiguration semConfiguration)
            {
                var recipe = databaseContex.RecipesList.Single(r => r.Guid == recipeId.AsGuid);
                var data = new MineralReferenceData
                {
                    RecipeName = recipe.Name,
                    RecipeId = recipeId,
                    SemConfiguration = semConfiguration,
                    GlobalMineralListReduction = recipe.GlobalMineralListReduction,
                    GlobalMinBulkConcentration = recipe.GlobalMinBulkConcentration ?? 0,
                    UnclassifiedSpectralMatchThreshold = recipe.UnclassifiedSpectralMatchThreshold ?? 0,
                    RemoveLowCountXrays = recipe.RemoveLowCountXrays,
                    LowCountPhotonThreshold = recipe.LowCountPhotonThreshold,
                    UnclassifiedColour = Color.FromArgb(recipe.UnclassifiedColour.A, recipe.UnclassifiedColour.R, recipe.UnclassifiedColour.G, recipe.UnclassifiedColour.B),
                    UnclassifiedDensity = recipe.UnclassifiedDensity ?? 1.0,
                    ElementSpectra = factory.elementSpectraService.ReferencesForSystemConfig(databaseContex, semConfiguration),
                    ElementalColours = databaseContex.ElementColourList.Where(c => c.ElementPalette_Id == recipe.ElementPalette_Id).ToList()
                        .GroupBy(c => c.AtomicNumber).ToDictionary(g => g.Key, g => g.First()),
                };
                // Averages the zero-peak count rate over element spectra with a positive live time
                // and a zero-peak channel inside the spectrum: 500 counts over live time 2000 give
                // 500 × 1000 / 2000 = 250. DefaultIfEmpty makes the result 0 when no such spectrum
                // exists.
                data.ReferenceElementZeroPeakCountsPerSecond = data.ElementSpectra.Values.Where(e => e.LiveTime > 0 && e.ZeroPeakChannelOffset < e.Points.Length)
                    .Select(e => e.Points[e.ZeroPeakChannelOffset] * 1000.0 / e.LiveTime.Value).DefaultIfEmpty(0).Average();

                // Maps a mineral's Guid to its variation id. Only minerals that got a spectrum are
                // entered, so solid-solution members without a spectrum are left out further down.
                var idsByMineral = new Dictionary<Guid, MineralVariationIdStandard>();
                foreach (var mineralAndSpectrum in recipe.GetMineralsAndSpectraForConfiguration(semConfiguration))
                {
                    var mineral = mineralAndSpectrum.Item1;
                    // A stored spectrum is used when present; otherwise one is synthesised from
                    // the element spectra loaded above.
                    var spectrum = mineralAndSpectrum.Item2 ?? factory.mineralCalculationService.CreateSyntheticSpectrumForMineral(semConfiguration, data.ElementSpectra, mineral, null);
                    // A mineral with neither kind of spectrum gets a warning and no variation, id
                    // or mineral spectrum.
                    if (spectrum == null)
                    {
                        data.ValidationWarnings.Add($"Mineral {mineral.Name} has no reference spectrum for {semConfiguration} and none could be synthesised.");
                        continue;
                    }
                    var id = idsByMineral[mineral.Guid] = new MineralVariationIdStandard(mineral.Name, mineral.Guid);
                    var name = mineral.Name;
                    // The Dana names fall back to the mineral name, and all four colours start
                    // white. Only density properties that have a value are kept, and a second one
                    // would make ToDictionary throw on the repeated name. Percentages are summed
                    // per element, so Fe 10 and Fe 5 give Fe 15. The synthetic flag is true when
                    // no spectrum was stored, and First throws if the recipe has no rule set for
                    // this mineral.
                    var entry = new MineralDatabaseEntry(mineral.Id, mineral.Position, mineral.DanaClassCategory?.Name ?? name, mineral.DanaGroupCategory?.Name ?? name,
                        mineral.DanaMineralCategory?.Name ?? name, name, Color.White, Color.White, Color.White, Color.White,
                        mineral.ListProperties.Where(p => p.PropertyDescriptor.Name == DensityMineralProperty.PropertyDescriptor && p.ValueDouble.HasValue)
                            .ToDictionary(p => p.PropertyDescriptor.Name, p => (CustomMineralProperty)new DensityMineralProperty(p.ValueDouble.Value)),
                        mineral.ListComponents.Where(c => c.Percentage > 0).GroupBy(c => c.ElementSymbol)
                            .ToDictionary(g => Welteren.Utils.Common.QSUtils.QSPeriodicTable.GetElement(g.Key), g => (double)g.Sum(c => c.Percentage.Value)),
                        spectrum, mineralAndSpectrum.Item2 == null, recipe.RuleSets.First(r => r.MineralId == mineral.Guid).LongAcquisition);
                    data.Variations.Add(new MineralDatabaseVariation(id, name, entry));
                    // The mineral spectrum is keyed by the same id as the variation just added.
                    data.MineralSpectra[id] = spectrum.SpectrumForClassification;
                }
                // Loading still finishes and returns the data, so callers have to check
                // ValidationError themselves.
                if (data.Variations.Count == 0)
                {
                    data.ValidationError = $"Recipe {recipe.Name} has no mineral with a reference spectrum for {semConfiguration}.";
                }

                // Callers read the solid solutions and ranges after the context is gone (the
                // long-count judge asks each end member's rule sets for their recipe): loaded here.
                var recipeSolidSolutions = recipe.GetRecipeSolidSolutions(databaseContex.SolidSolutionsList.Include("ListEndMembers.ListRuleSets.Recipe").ToList()).Values
                    .Where(s => s.SolidSolution.NameTypeSafe != SolidSolutionName.Unclassified).ToList();
                // Unclassified was already removed from recipeSolidSolutions, so it appears in
                // neither list.
                data.SolidSolutions = recipeSolidSolutions.Select(s => (ISolidSolution)s.SolidSolution).ToList();
                // Each specification lists as members only minerals that got a variation above,
                // found through idsByMineral.
                data.SolidSolutionsForAnalyser = recipeSolidSolutions.Select(s => new SolidSolutionSpecification(s.SolidSolution.NameTypeSafe, true, s.IsTrace,
                    s.Minerals.Where(m => idsByMineral.ContainsKey(m.Guid)).Select(m => idsByMineral[m.Guid]).ToList())).ToList();
                // These are the Guids of the solid solutions kept, used to pick out their
                // compositional ranges.
                var names = new HashSet<Guid>(recipeSolidSolutions.Select(s => s.SolidSolution.Guid));
                // ToList loads every range definition with its includes before the filter, so the
                // filter runs in memory. Definitions without a solid solution are dropped.
                data.CompositionalRanges = databaseContex.SolidSolutionCompositionalRangeList.Include("SolidSolution").Include("CompositionalRanges").ToList().Where(d => d.SolidSolution != null && names.Contains(d.SolidSolution.Guid)).ToList();
                return data;
            }
        }

        /// <summary>
        /// Only the loader creates this object, and it sets every settable member except
        /// ValidationError, which stays null when the recipe has a usable mineral.
        /// </summary>
        private class MineralReferenceData : IMineralReferenceData
        {
            public List<MineralDatabaseVariation> Variations { get; } = new List<MineralDatabaseVariation>();
            /// <summary>
            /// A read-only view over Variations, the same list the loader adds to.
            /// </summary>
            public IReadOnlyList<MineralDatabaseVariation> MineralDatabaseVariations => Variations;
            public IDictionary<int, ISpectrumForClassification<long>> ElementSpectra { get; set; }
            public IDictionary<MineralVariationIdStandard, ISpectrumForClassification<long>> MineralSpectra { get; } = new Dictionary<MineralVariationIdStandard, ISpectrumForClassification<long>>();
            public List<ISolidSolution> SolidSolutions { get; set; }
            public List<SolidSolutionCompositionalRangeDefinition> CompositionalRanges { get; set; }
            public IEnumerable<SolidSolutionSpecification> SolidSolutionsForAnalyser { get; set; }
            /// <summary>
            /// This starts as an empty list, and the loader adds nothing to it.
            /// </summary>
            public IEnumerable<ElementExchangeGroupVariation> ElementExchangeGroups { get; } = new List<ElementExchangeGroupVariation>();
            public IReadOnlyDictionary<int, ElementColour> ElementalColours { get; set; }
            public ISemConfiguration SemConfiguration { get; set; }
            public string ValidationError { get; set; }
            public IList<string> ValidationWarnings { get; } = new List<string>();
            public bool GlobalMineralListReduction { get; set; }
            public double GlobalMinBulkConcentration { get; set; }
            public double UnclassifiedSpectralMatchThreshold { get; set; }
            public bool RemoveLowCountXrays { get; set; }
            public double LowCountPhotonThreshold { get; set; }
            public double ReferenceElementZeroPeakCountsPerSecond { get; set; }
            public string RecipeName { get; set; }
            public RecipeId RecipeId { get; set; }
            public Color UnclassifiedColour { get; set; }
            public double UnclassifiedDensity { get; set; }

            /// <summary>
            /// Either analyser may be null and is then skipped. The mineral analyser receives the
            /// element and mineral spectra, solid solutions and exchange groups, while the
            /// elemental analyser receives only the element spectra. Both are given the two
            /// calibrations before their references.
            /// </summary>
            public void ApplyToAnalyzers(ISelveLixAnalyser mineralAnalyser, IElementalAnalyser elementalAnalyser, IEdsSystemCalibration calibrationData, IEdsDetectorCalibration edsPeakPositionAndPeakResolutionCalibration)
            {
                if (mineralAnalyser != null)
                {
                    mineralAnalyser.EdsXrayDetectorCalibration = calibrationData;
                    mineralAnalyser.EdsXraySkywalkerCalibration = edsPeakPositionAndPeakResolutionCalibration;
                    mineralAnalyser.SetReferencesForConfiguration(SemConfiguration, ElementSpectra, MineralSpectra, SolidSolutionsForAnalyser, ElementExchangeGroups);
                }
                if (elementalAnalyser != null)
                {
                    elementalAnalyser.EdsXrayDetectorCalibration = calibrationData;
                    elementalAnalyser.EdsXraySkywalkerCalibration = edsPeakPositionAndPeakResolutionCalibration;
                    elementalAnalyser.SetReferencesForConfiguration(SemConfiguration, ElementSpectra);
                }
            }

            public void UpdateMineralDatabase(IMineralDatabase mineralDatabase)
            {
                // Besides the recipe's lists, the database gets empty property, assay and metadata
                // collections, MineralId.Unclassified, and a new empty range definition.
                mineralDatabase.ReInitialise(SolidSolutions, CompositionalRanges, Variations, new Dictionary<string, double>(), UnclassifiedColour, UnclassifiedDensity,
                    MineralId.Unclassified, new SolidSolutionCompositionalRangeDefinition(), RecipeId, new List<CompositionalRangeAssay>(), new List<SumSpectrumMetadata>());
            }

            public void UpdateElementDatabase(IElementDatabase elementDatabase)
            {
                elementDatabase.ReInitialise(ElementalColours);
            }

            public void UpdateMineralDatabaseColoursAndProperties(IMineralDatabase mineralDatabase)
            {
                // The variations still carry the white colours set during loading.
                mineralDatabase.UpdateColoursAndProperties(Variations, CompositionalRanges, UnclassifiedColour, UnclassifiedDensity);
            }
        }
    }
}
