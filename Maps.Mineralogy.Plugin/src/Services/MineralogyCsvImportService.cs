/*
 * Turns a measurement setup CSV into tile layers, one per row, once the system readiness check and
 * file validation pass. Rows are processed in order, and each row's hole position picks a
 * non-reference sample area of the current holder. That area's stage region, at the current stage
 * rotation, sets the new layer's centre, size and rotation. The layer goes into a group named
 * after the sample area, can use a named tile set template, and takes its mineralogy reporting
 * values from the row. Cancellation is checked before each row, and progress is reported as a
 * fraction after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System.Threading;
using Maps.Common.Extensions;


namespace Maps.Mineralogy.Plugin.Services
{
    public class MineralogyCsvImportService : IMineralogyCsvImportService
    {
        private readonly ILayersManagerService layersManagerService;
        private readonly IMeasurementSetupCsvParser measurementSetupCsvParser;
        private readonly IHolderService holderService;
        private readonly ITileSetTemplatesService tileSetTemplatesService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly IMineralogyCsvImportValidation mineralogyCsvImportValidation;
        private readonly IMicroscopeManager microscopeManager;

        public MineralogyCsvImportService(ILayersManagerService layersManagerService, IMeasurementSetupCsvParser measurementSetupCsvParser, IHolderService holderService,
            ITileSetTemplatesService tileSetTemplatesService, IMineralogyLayerDataService mineralogyLayerDataService,
            IMineralogyCsvImportValidation mineralogyCsvImportValidation, IMicroscopeManager microscopeManager)
        {
            this.layersManagerService = layersManagerService;
            this.measurementSetupCsvParser = measurementSetupCsvParser;
            this.holderService = holderService;
            this.tileSetTemplatesService = tileSetTemplatesService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.mineralogyCsvImportValidation = mineralogyCsvImportValidation;
            this.microscopeManager = microscopeManager;
        }

        /// <summary>
        /// Returns failure with the third flag set when the system is not ready or the run is
        /// cancelled, and with it cleared for a CSV validation error. Exceptions from the parser
        /// are not caught here and reach the caller.
        /// </summary>
        public IMineralogyCsvImportResult CreateTileSetsFromCsv(string file, Action<double> progressUpdate = null, CancellationToken? cancelToken = null)
        {

			if(!mineralogyCsvImportValidation.IsSystemReadyForImport())
			{
				return new MineralogyCsvImportResult(false, "cancelled", true);
			}

            if (!mineralogyCsvImportValidation.ValidateCsvFile(file, out string errorMessage))
            {
                return new MineralogyCsvImportResult(false, errorMessage, false);
            }

            var csvLines = measurementSetupCsvParser.Open(file);

            try
            {
                CreateTileSets(csvLines, progressUpdate, cancelToken);
            }
            catch (OperationCanceledException)
            {
                return new MineralogyCsvImportResult(false, "Cancelled during tile set creation", true);
            }

            return new MineralogyCsvImportResult(true, null, false);
        }

        private void CreateTileSets(List<MeasurementSetupCsv> setupInfo, Action<double> progressUpdate, CancellationToken? cancelToken)
        {
            double progressNow = 0;
            int totalCount = setupInfo.Count;
            // With 4 rows, progress is reported as 0.25, 0.5, 0.75 and 1.0. An empty list reports
            // nothing, because the loop never runs.
            double progressIncrement = 1.0 / totalCount;

            // Reference points are excluded before indexing, so hole positions count only the
            // remaining sample areas, in holder order.
            var nonRefSampleAreas = holderService.CurrentHolder.SampleAreaDefinitons.Where((s) => s.IsReferencePoint == false).ToList();

            foreach (var tileSetInfo in setupInfo)
            {
                if (cancelToken.HasValue)
                {
                    // Cancellation is checked only between rows, so layers already created stay in
                    // place when it stops the import.
                    cancelToken.Value.ThrowIfCancellationRequested();
                }

                CreateTileSet(tileSetInfo, nonRefSampleAreas);

                progressNow += progressIncrement;

                if (progressUpdate != null)
                {
                    progressUpdate(progressNow);
                }
            }
        }

        private void CreateTileSet(MeasurementSetupCsv info, List<ISampleAreaDefinition> sampleAreas)
        {
            // Hole positions are 1-based, so hole 3 selects index 2, the third non-reference area.
            // A position outside the list throws ArgumentOutOfRangeException.
            var id = info.HolePosition - 1;

            var sampleArea = sampleAreas[id];
            var stagePosition = microscopeManager.CurrentStagePosition; 
            // The region is computed for the stage rotation at import time, so the layer's
            // geometry follows that rotation.
            var stageRegion = holderService.CalculateSampleAreaStageRegion(sampleArea, stagePosition.R.Value);
            var layerGroup = GetOrCreateSampleAreaLayerGroup(sampleArea.Name);

            ITileSetTemplate tileSetTemplate = null;
            if (!string.IsNullOrEmpty(info.Template))
            {
                // First throws InvalidOperationException when no template has this display name.
                // An empty Template leaves the layer without a template.
                tileSetTemplate = tileSetTemplatesService.Templates.First((t) => t.DisplayName == info.Template);
            }

            // The centre takes meters and radians from the stage region, and the other position
            // components are left null.
            var centerPosition = new Rendario.Applications.Perseus.Base.Types.Position(stageRegion.X.Meters, stageRegion.Y.Meters, null, stageRegion.Angle.Radians, null, null);

            var createParameters = new TileLayerCreationParameters(centerPosition, false)
            {
                Name = info.SampleCode,
                AreaRotation = stageRegion.RotationAngle.ToBaseType(),
                Shape = MaskShape.Rectangle,
                Width = Rendario.Applications.Perseus.Base.Types.Length.FromMeters(stageRegion.Width.Meters),
                Height = Rendario.Applications.Perseus.Base.Types.Length.FromMeters(stageRegion.Height.Meters),
                CoverBounds = false,
                TargetGroup = layerGroup,
                TileSetTemplate = tileSetTemplate
            };

            var tileSet = layersManagerService.CreateNewTileLayer(createParameters);
            
            // Reporting values are set only after the layer exists, because the mineralogy
            // parameters are obtained from the created layer.
            SetTagsInTileSetFromCsvData(info, tileSet);
        }

        private void SetTagsInTileSetFromCsvData(MeasurementSetupCsv info, ITileLayer tileSet)
        {
            var mineralogyTileSetParams = mineralogyLayerDataService.GetOrCreateParameters(tileSet);

            // EDS acquisition is switched on for every imported layer, whatever the CSV contains.
            mineralogyTileSetParams.PerformEDSAcquisition = true;

            mineralogyTileSetParams.ReportingParameters.ProjectName = info.MineralogyProjectName;
            mineralogyTileSetParams.ReportingParameters.Replicate = info.Replicate;
            mineralogyTileSetParams.ReportingParameters.SampleName = info.SampleName;
            mineralogyTileSetParams.ReportingParameters.SampleWeight = info.SampleWeight;
            mineralogyTileSetParams.ReportingParameters.SizeFraction = info.SizeFraction;
            // The CSV's SizeFractionWeight value is copied unchanged into the percent field.
            mineralogyTileSetParams.ReportingParameters.SizeFractionWeightPercent = info.SizeFractionWeight;
            mineralogyTileSetParams.ReportingParameters.SurveyName = info.SurveyName;
            mineralogyTileSetParams.ReportingParameters.SurveyDescription = info.SurveyDescription;
            mineralogyTileSetParams.ReportingParameters.SampleDescription = info.SampleDescription;
        }

        private ILayerGroup GetOrCreateSampleAreaLayerGroup(string sampleAreaName)
        {
            // Matches any layer by display name. If that layer is not a group, the cast yields
            // null and a new group with the same name is created.
            var existingGroup = layersManagerService.GetAllLayers().FirstOrDefault((layer) => layer.DisplayName == sampleAreaName) as ILayerGroup;

            if (existingGroup == null)
            {
                existingGroup = layersManagerService.CreateLayerGroup(sampleAreaName, null, false, null);
            }
            return existingGroup;
        }
    }
}
