/*
 * For tile sets with mineralogy EDS acquisition enabled, decides which scan resolutions are
 * offered, whether 16-bit data is forced, whether auto contrast is blocked and whether acquisition
 * may start; tile sets without EDS acquisition pass through unchanged. The constructor subscribes
 * to selection, export-location and standard-location events. On each selection change, the
 * PropertyChanged subscription moves to the parameters of the newly selected tile layer and its id
 * is remembered. ValidationRequested is raised with that id when a listed parameter changes or the
 * export location or standard locations change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Common.SemInterop
{
    public class MineralogyTileSetValidation : IExternalTileSetValidation
    {
        /// <summary>
        /// The parameters object currently subscribed to, kept so the subscription can be removed
        /// when the selection moves.
        /// </summary>
        private IMineralogyTileSetParameters latestParametersBeingListenedTo;
        /// <summary>
        /// Id of the selected tile layer, or null when the selection is not a tile layer. The
        /// export-location and standard-location handlers raise nothing while it is null.
        /// </summary>
        private Guid? currentlySelectedTileSetId = null;
        /// <summary>
        /// Property names that trigger revalidation, compared by exact string with
        /// PropertyChangedEventArgs.PropertyName. Nested entries are dotted paths such as
        /// "AcquisitionParameters.EDSDwellInMs", so they match only when the change is raised with
        /// that full path.
        /// </summary>
        private static readonly List<string> parametersToValidateBeforeAcquisition = new List<string>
        {
            nameof(IMineralogyTileSetParameters.PerformEDSAcquisition),
            $"{nameof(IMineralogyTileSetParameters.ProcessingParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges)}",
            $"{nameof(IMineralogyTileSetParameters.ProcessingParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.BSESearchRanges)}",
            $"{nameof(IMineralogyTileSetParameters.AcquisitionParameters)}.{nameof(IMineralogyTileSetParameters.AcquisitionParameters.XRaySpacingInUm)}",
            $"{nameof(IMineralogyTileSetParameters.AcquisitionParameters)}.{nameof(IMineralogyTileSetParameters.AcquisitionParameters.EDSDwellInMs)}",
            $"{nameof(IMineralogyTileSetParameters.ProcessingParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.MinimumGrainSizeInUm)}",
            $"{nameof(IMineralogyTileSetParameters.ProcessingParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.ParticleAcquisitionThreshold)}",
            $"{nameof(IMineralogyTileSetParameters.ProcessingParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.ParticleAcquisitionThresholdEnabled)}",
            $"{nameof(IMineralogyTileSetParameters.ProcessingParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.SizeMetric)}",
            $"{nameof(IMineralogyTileSetParameters.ProcessingParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.MinFilterSizeInUm)}",
            $"{nameof(IMineralogyTileSetParameters.ProcessingParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.MaxFilterSizeInUm)}",
            $"{nameof(IMineralogyTileSetParameters.ProcessingParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.IsMinFilterSizeEnabled)}",
            $"{nameof(IMineralogyTileSetParameters.ProcessingParameters)}.{nameof(IMineralogyTileSetParameters.ProcessingParameters.IsMaxFilterSizeEnabled)}",
            $"{nameof(IMineralogyTileSetParameters.ReportingParameters)}.{nameof(IMineralogyTileSetParameters.ReportingParameters.ProjectName)}",
            $"{nameof(IMineralogyTileSetParameters.ReportingParameters)}.{nameof(IMineralogyTileSetParameters.ReportingParameters.SurveyName)}",
            $"{nameof(IMineralogyTileSetParameters.ReportingParameters)}.{nameof(IMineralogyTileSetParameters.ReportingParameters.SampleName)}",
            $"{nameof(IMineralogyTileSetParameters.ReportingParameters)}.{nameof(IMineralogyTileSetParameters.ReportingParameters.SampleWeight)}",
            $"{nameof(IMineralogyTileSetParameters.ReportingParameters)}.{nameof(IMineralogyTileSetParameters.ReportingParameters.SizeFraction)}",
            $"{nameof(IMineralogyTileSetParameters.ReportingParameters)}.{nameof(IMineralogyTileSetParameters.ReportingParameters.SizeFractionWeightPercent)}",
            $"{nameof(IMineralogyTileSetParameters.ReportingParameters)}.{nameof(IMineralogyTileSetParameters.ReportingParameters.Replicate)}"
        };

        /// <summary>
        /// Fixed at construction; CanAcquire refuses EDS acquisition when it is false.
        /// </summary>
        private readonly bool isLicensed;
        private readonly ISelectionService selectionService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly ILayersManagerService layersManagerService;
        private readonly IMineralogyTileSetParameterValidation mineralogyTileSetParameterValidation;
        private readonly IMineralogyMiningTagValidation mineralogyMiningTagValidation;
        private readonly IMineralogyTileSetExportService mineralogyTileSetExportService;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private readonly IStandardsService standardsService;

        public event EventHandler<Guid> ValidationRequested;

        public MineralogyTileSetValidation(bool isLicensed,
                                           ISelectionService selectionService,
                                           IMineralogyLayerDataService mineralogyLayerDataService,
                                           ILayersManagerService layersManagerService,
                                           IMineralogyTileSetParameterValidation mineralogyTileSetParameterValidation,
                                           IMineralogyMiningTagValidation mineralogyMiningTagValidation,
                                           IMineralogyTileSetExportService mineralogyTileSetExportService,
                                           IMineralogyPluginSettingsService mineralogyPluginSettingsService,
                                           IStandardsService standardsService)
        {
            this.isLicensed = isLicensed;
            this.selectionService = selectionService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.layersManagerService = layersManagerService;
            this.mineralogyTileSetParameterValidation = mineralogyTileSetParameterValidation;
            this.mineralogyMiningTagValidation = mineralogyMiningTagValidation;
            this.mineralogyTileSetExportService = mineralogyTileSetExportService;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
            this.standardsService = standardsService;
            // Listening starts only from the first selection change after construction, because
            // the selection handler is not run here for a layer that is already selected.
            selectionService.CurrentLayerChanged += SelectionService_CurrentLayerChanged;
            mineralogyTileSetExportService.MineralogyTileSetExportLocationChanged += MineralogyTileSetExportService_MineralogyTileSetExportLocationChanged;
            standardsService.StandardLocationsSaved += StandardsService_StandardLocationsSaved;
        }

        /// <summary>
        /// Filters the given list in place and returns the same list; for non-EDS tile sets it
        /// comes back unchanged. A width of exactly 4096 is kept, because only wider entries are
        /// removed.
        /// </summary>
        public List<Size> FilterScanResolutionsIfNeeded(Guid tileSetId, List<Size> existingResolutions)
        {
            if (!TileSetDesignatedForEDSAcquisition(tileSetId))
            {
                return existingResolutions;
            }

            // for now filter to 4096 max
            existingResolutions.RemoveAll(resolution => resolution.Width > 4096);

            // Keeps sizes whose width is within 1 pixel of height × 512 / 442. For example, 512 ×
            // 442 stays (442 × 512 / 442 = 512), while 512 × 512 goes (593.1 against 512).
            if (mineralogyPluginSettingsService.Settings.BrukerScanAspectRatio == BrukerScanAspectRatio.OneByOne)
            {
                existingResolutions.RemoveAll(s => Math.Abs(s.Height * 512 / 442.0 - s.Width) > 1);
            }

            // Keeps sizes whose width is within 1 pixel of 1.5 × height: 768 × 512 stays, while
            // 1024 × 768 goes (1152 against 1024). With any other setting only the width limit
            // applies.
            if (mineralogyPluginSettingsService.Settings.BrukerScanAspectRatio == BrukerScanAspectRatio.ThreeByTwo)
            {
                existingResolutions.RemoveAll(s => Math.Abs(s.Height * 3 / 2.0 - s.Width) > 1);
            }

            return existingResolutions;
        }

        /// <summary>
        /// Forces 16-bit data for every EDS tile set; reason stays empty when it returns false.
        /// </summary>
        public bool Is16BitAcquisitionForced(Guid tileSetId, out string reason)
        {
            reason = String.Empty;

            if (!TileSetDesignatedForEDSAcquisition(tileSetId))
            {
                return false;
            }

            reason = "Mineralogy EDS tile sets require 16bit image data";
            return true;
        }

        /// <summary>
        /// revertChangeAction is set to DisablePerformEDSAcquisition on every path, even when auto
        /// contrast is allowed. Invoking it turns EDS acquisition off for the tile set, after which
        /// the checks here treat it as a plain tile set.
        /// </summary>
        public bool IsAutoContrastDisabled(Guid tileSetId, out string reason, out Action<Guid> revertChangeAction)
        {
            reason = String.Empty;
            revertChangeAction = DisablePerformEDSAcquisition;

            if (!TileSetDesignatedForEDSAcquisition(tileSetId))
            {
                return false;
            }

            reason = "Auto Contrast Brightness autofunction is not supported on Mineralogy tile sets.";
            return true;
        }

        /// <summary>
        /// Does nothing when no tile layer has the id.
        /// </summary>
        private void DisablePerformEDSAcquisition(Guid tileSetId)
        {
            var tileLayer = layersManagerService.FindLayer(tileSetId) as ITileLayer;
            if (tileLayer != null)
            {
                var layerMineralogyParameters = mineralogyLayerDataService.GetOrCreateParameters(tileLayer);
                layerMineralogyParameters.PerformEDSAcquisition = false;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure sets the message: EDS off passes, then
        /// export location, license, parameter validation, mining tag validation, and last the BSE
        /// search range checks.
        /// </summary>
        public bool CanAcquire(Guid tileSetId, out string reasonCannotAcquire)
        {
            reasonCannotAcquire = string.Empty;

            if (!TileSetDesignatedForEDSAcquisition(tileSetId))
            {
                return true;
            }

            if (!mineralogyTileSetExportService.CurrentExportLocationIsValid())
            {
                reasonCannotAcquire = "Mineralogy Data Export Location is not setup or is invalid. Please update this in Options > Settings > Mineralogy";
                return false;
            }

            var tileLayer = layersManagerService.FindLayer(tileSetId) as ITileLayer;
            if (tileLayer != null)
            {
                var layerMineralogyParameters = mineralogyLayerDataService.GetOrCreateParameters(tileLayer);

                if (!isLicensed)
                {
                    reasonCannotAcquire = "Mineralogy EDS acquisition is not licensed.";
                    return false;
                }

                // Both validators write reasonCannotAcquire themselves through their out
                // parameter.
                if (!mineralogyTileSetParameterValidation.AreAllParametersValid(tileLayer, layerMineralogyParameters, out reasonCannotAcquire))
                {
                    return false;
                }

                if (!mineralogyMiningTagValidation.AreAllTagsValid(layerMineralogyParameters.ReportingParameters, out reasonCannotAcquire))
                {
                    return false;
                }

                var bseSearchParameters = layerMineralogyParameters.ProcessingParameters.BSESearchParameters;
                // With BSE search ranges on, standard locations must exist and at least one range
                // must be defined. The acquisition class calibrates the BSE image only when ranges
                // are enabled and non-empty.
                if (bseSearchParameters.UseBSESearchRanges)
                {
                    if (standardsService.GetStandardLocations() == null)
                    {
                        reasonCannotAcquire = "Missing standard locations. It's required to have standard locations to acquire with BSE Search Ranges mode. Please set up standard locations under Workflows > Mineralogy Standards Setup.";
                        return false;
                    }
                    if (bseSearchParameters.BSESearchRanges.Count == 0)
                    {
                        reasonCannotAcquire = "Missing BSE search ranges while 'Use Bse Search Ranges' option is used. Please define at least one search range before continue.";
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Shared gate for the public checks: true only when the layer exists and its parameters
        /// have EDS acquisition enabled, creating parameters if absent.
        /// </summary>
        private bool TileSetDesignatedForEDSAcquisition(Guid tileSetId)
        {
            var tileLayer = layersManagerService.FindLayer(tileSetId) as ITileLayer;

            return tileLayer != null && mineralogyLayerDataService.GetOrCreateParameters(tileLayer).PerformEDSAcquisition;
        }

        /// <summary>
        /// Drops the subscription on the previous parameters before subscribing to the new ones, so
        /// only the selected layer's changes raise ValidationRequested. When the new selection is
        /// not a tile layer, the id stays cleared and latestParametersBeingListenedTo keeps the old
        /// object until the next tile layer is selected.
        /// </summary>
        private void SelectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            if (latestParametersBeingListenedTo != null)
            {
                currentlySelectedTileSetId = null;
                latestParametersBeingListenedTo.PropertyChanged -= Parameters_PropertyChanged;
            }

            if (selectionService.CurrentLayer is ITileLayer tileLayer)
            {
                currentlySelectedTileSetId = tileLayer.Guid;

                latestParametersBeingListenedTo = mineralogyLayerDataService.GetOrCreateParameters(tileLayer);
                latestParametersBeingListenedTo.PropertyChanged += Parameters_PropertyChanged;
            }
        }

        /// <summary>
        /// Runs only while subscribed to the selected layer's parameters, and
        /// currentlySelectedTileSetId is set from that layer just before subscribing.
        /// </summary>
        private void Parameters_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (parametersToValidateBeforeAcquisition.Contains(e.PropertyName))
            {
                ValidationRequested?.Invoke(this, currentlySelectedTileSetId.Value);
            }
        }

        /// <summary>
        /// A changed export location can change CanAcquire's result, so the selected tile set is
        /// revalidated.
        /// </summary>
        private void MineralogyTileSetExportService_MineralogyTileSetExportLocationChanged(object sender, EventArgs e)
        {
            if (currentlySelectedTileSetId.HasValue)
            {
                ValidationRequested?.Invoke(this, currentlySelectedTileSetId.Value);
            }
        }

        /// <summary>
        /// Saved standard locations feed the BSE search range check in CanAcquire, so the selected
        /// tile set is revalidated.
        /// </summary>
        private void StandardsService_StandardLocationsSaved(object sender, EventArgs e)
        {
            if (currentlySelectedTileSetId.HasValue)
            {
                ValidationRequested?.Invoke(this, currentlySelectedTileSetId.Value);
            }
        }
    }
}
