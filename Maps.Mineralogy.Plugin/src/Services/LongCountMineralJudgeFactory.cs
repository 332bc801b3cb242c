/*
 * Builds a long-count mineral judge for a named recipe, or returns null when no recipe name is
 * given. Recipe data and mineral reference data are read through the database service passed in.
 * They are loaded into a new MineralDatabase with all compositional ranges enabled, which a
 * flatten engine and classification result calculator then wrap. The judge also receives the
 * recipe's long-acquisition spectral match threshold, its minimum photon count and its rule sets,
 * along with the caller's calibration, dwell time and x-ray spacing.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;
using Rendario.Applications.SelveLix.Utils;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using SelveLixModel.SampleProperties;


namespace Maps.Mineralogy.Plugin.Services
{
	public class LongCountMineralJudgeFactory : ILongCountMineralJudgeFactory
	{
		private readonly IMineralReferenceDataLoaderFactory mineralReferenceDataLoaderFactory;
		private readonly IMineralogyLoggingService mineralogyLoggingService;

		public LongCountMineralJudgeFactory(IMineralReferenceDataLoaderFactory mineralReferenceDataLoaderFactory, IMineralogyLoggingService mineralogyLoggingService)
		{
			this.mineralReferenceDataLoaderFactory = mineralReferenceDataLoaderFactory;
			this.mineralogyLoggingService = mineralogyLoggingService;
		}

		public ILongCountMineralJudge Create(IMeltetraDatabaseService meltetraDatabaseService, ISemConfiguration configuration, 
			IEdsSystemCalibration calibration, double edsDwellTimeMs, double xRaySpacingInUm, string nanominRecipeName)
		{
			if (string.IsNullOrEmpty(nanominRecipeName))
				return null;

			var recipeData = meltetraDatabaseService.GetRecipeData(nanominRecipeName);

			var mineralReferenceData = meltetraDatabaseService.GetMineralReferenceData(configuration, nanominRecipeName);

			IMineralDatabase mineralDatabase = new MineralDatabase();
			mineralReferenceData.UpdateMineralDatabase(mineralDatabase);
			// Runs after the reference data has been loaded, so every range that data added is
			// active for classification.
			mineralDatabase.SetAllCompositionalRangesEnabled();

			// The flatten engine shares this database instance, so it sees the ranges just
			// enabled.
			var compFlattenService = new CompositionalFlattenEngine(mineralDatabase, new ShrekMineralEndMemberClamp());
			IClassificationResultCalculator classificationResultCalculator = new ClassificationResultCalculator(compFlattenService);

			return new JudgeDredd(
				this.mineralogyLoggingService,
				new SelveLixAnalyserFactory(),
				mineralReferenceData,
				mineralDatabase,
				calibration,
				edsDwellTimeMs,
				xRaySpacingInUm,
				classificationResultCalculator,
				recipeData.Recipe.LongAcquisitionSpectralMatchThreshold,
				recipeData.Recipe.LongAcquisitionMinimumPhotons,
				recipeData.RuleSets
			);
		}
	}

}
