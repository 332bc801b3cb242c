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
    /// <summary>Where the measurement data of a tile layer lives inside a plug-in's project folder.</summary>
    public static class MapsDataSource
    {
        public static string GetDataPath(string pluginProjectFolder, string tileLayerGuid)
        {
            return Path.Combine(pluginProjectFolder, tileLayerGuid);
        }
    }
}

namespace SelveLixModel.MineralDatabase
{
    /// <summary>A finder that never finds a nearby mineral: no minerals are loaded, none is closest.</summary>
    public class NearbyMineralFinderServiceAsNullOnly : INearbyMineralFinderService
    {
        public ISpectraForConfiguration LoadMineralsForConfiguration(IMeltetraDbContext context, ISemConfiguration configuration)
        {
            return null;
        }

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
            NearbyMineralFinderService = nearbyMineralFinderService;
        }

        public INearbyMineralFinderService NearbyMineralFinderService { get; }
    }

    /// <summary>
    /// Mineral spectrum calculations (live times, Mn FWHM, synthetic spectra). Their models are not in
    /// this tree: every call is refused.
    /// </summary>
    public class MineralCalculationService : IMineralCalculationService
    {
        public void ComputeLiveTimesForMinerals(SystemConfiguration config, IDictionary<int, ISpectrumForClassification<long>> referenceElements, IEnumerable<MineralReferenceSpectrum> spectra)
        {
            throw new NotSupportedException("Mineral live-time calculation is not part of this build.");
        }

        public double ComputeMnFwhmForElements(SystemConfiguration config, IDictionary<int, ISpectrumForClassification<long>> referenceElements)
        {
            throw new NotSupportedException("Mn FWHM calculation is not part of this build.");
        }

        public MineralReferenceSpectrum CreateSyntheticSpectrumForMineral(ISemConfiguration config, IDictionary<int, ISpectrumForClassification<long>> referenceElements, Mineral mineral, ReferenceMineralAndSpectrum referenceForSynthesis)
        {
            throw new NotSupportedException("Synthetic mineral spectra are not part of this build.");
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

        public void RunMigration(IXRayDbContext dbContext)
        {
            var spectra = dbContext.MineralReferenceSpectra.Where(s => s.LiveTime == null && s.RealTime != null).ToList();
            foreach (var spectrum in spectra)
            {
                spectrum.LiveTime = spectrum.RealTime;
            }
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
        private Dictionary<SolidSolutionCompositionalRangeId, double> relativeImportance = new Dictionary<SolidSolutionCompositionalRangeId, double>();

        public bool Active { get; set; }

        public double SharedEndMemberConcentrationThreshold { get; set; } = 90;

        public void SetEnabledSolidSolutionsFromDefaults(IMineralDatabase mineralDatabase)
        {
            mineralDatabase.SetAllCompositionalRangesEnabled();
        }

        public void SetPreferredSolidSolutionsFromBruceLee(IMineralDatabase _mineralDatabase, Dictionary<SolidSolutionCompositionalRangeId, double> relativeImportance)
        {
            this.relativeImportance = relativeImportance;
        }

        public bool ConvertCornerCompositionToPreferredSolidSolution(Dictionary<MineralVariationId, double> mineralVriationComposition, Dictionary<SolidSolutionName, double> solidSolutionComposition)
        {
            if (!Active || solidSolutionComposition.Count == 0)
            {
                return false;
            }
            var total = solidSolutionComposition.Values.Sum();
            var dominant = solidSolutionComposition.OrderByDescending(s => s.Value).First();
            if (total <= 0 || dominant.Value / total * 100 < SharedEndMemberConcentrationThreshold)
            {
                return false;
            }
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
    /// <summary>
    /// Makes loaders of a recipe's mineral reference data. Computing the mineral variations for
    /// classification (recipe rules, solid solutions, synthetic spectra) is not part of this build:
    /// the loaders refuse.
    /// </summary>
    public class MineralReferenceDataLoaderFactory : IMineralReferenceDataLoaderFactory
    {
        private readonly IElementSpectraService elementSpectraService;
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

        public IMineralReferenceDataLoader CreateFromResultsDatabase() => new MineralReferenceDataLoader();

        public IMineralReferenceDataLoader CreateFromMineralReferenceDatabase() => new MineralReferenceDataLoader();

        private class MineralReferenceDataLoader : IMineralReferenceDataLoader
        {
            public IMineralReferenceData LoadRecipeAndComputeVariations(IMeltetraDbContext databaseContex, RecipeId recipeId, ISemConfiguration semConfiguration)
            {
                throw new NotSupportedException("Computing a recipe's mineral variations for classification is not part of this build.");
            }
        }
    }
}
