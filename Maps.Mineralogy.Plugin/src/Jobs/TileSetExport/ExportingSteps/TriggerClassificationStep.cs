/*
 * Optionally starts classification of the exported project: it reads the recipe path from the
 * parameters returned for the tile layer and, when one is set, asks the app service to classify
 * the final export directory under the layer's display name.
 */
using System.Threading;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingSteps
{
    public class TriggerClassificationStep : MineralogyExportJobStep
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly string finalExportDir;
        private readonly INanominAppService nanominAppService;

        public TriggerClassificationStep(IMineralogyLoggingService mineralogyLoggingService, IMineralogyLayerDataService mineralogyLayerDataService, MineralogyExportJob currentMineralogyJob, CancellationToken cancellationToken, INanominAppService nanominAppService, string finalExportDir) : base(currentMineralogyJob, cancellationToken)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.nanominAppService = nanominAppService;
            this.finalExportDir = finalExportDir;
        }

        public override void RunStep()
        {
            string recipeFileFullPath = mineralogyLayerDataService.GetOrCreateParameters(CurrentMineralogyJob.MineralogyTileLayer).ProcessingParameters.NanominRecipe;
            // A null or empty recipe means no classification; the step only logs this and still
            // completes normally.
            if (!string.IsNullOrEmpty(recipeFileFullPath))
            {
                Description = "Triggering classification";
                nanominAppService.TriggerClassification(finalExportDir, recipeFileFullPath, CurrentMineralogyJob.MineralogyTileLayer.DisplayName);
            }
            else
            {
                mineralogyLoggingService.Info($"No recipe selected so no automatic classification will occur.");                
            }
            // Set in both branches because the trigger call has no progress callback; when nothing
            // is triggered the description keeps the previous step's text.
            StepProgress = 1.0;
        }
    }
}
