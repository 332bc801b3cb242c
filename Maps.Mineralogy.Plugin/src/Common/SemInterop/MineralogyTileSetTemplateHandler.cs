/*
 * Links SEM tile set templates to mineralogy parameters. Factory templates are registered only in
 * electron mode, with EDS enabled and fixed acquisition values. User templates are made in two
 * steps: ApplyTileSetToTemplate or PrepareTileSetTemplate stores a pending template keyed by a
 * tile set id. SaveTileSetTemplate with that id then persists it through the template service and
 * drops it from the pending map. Applying a template copies its stored parameters onto the new
 * tile set.
 */
using System;
using System.Collections.Generic;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Template;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugin.SEM.API.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Common.SemInterop
{
    public class MineralogyTileSetTemplateHandler : IExternalTileSetTemplateHandler
    {
        private readonly ILayersManagerService layersManagerService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly IMineralogyTileSetTemplateService mineralogyTileSetTemplateService;

        public Guid Id => new Guid("F70329AF-F322-4A03-90BC-167A7A02FA58");

        /// <summary>
        /// Holds templates between preparation and save, keyed by tile set id. Dictionary.Add
        /// throws if the same id is added twice before it is saved.
        /// </summary>
        private Dictionary<Guid, MineralogyTileSetTemplate> pendingTemplateCreations = new Dictionary<Guid, MineralogyTileSetTemplate>();

        public MineralogyTileSetTemplateHandler(ILayersManagerService layersManagerService, IMineralogyLayerDataService mineralogyLayerDataService, IMineralogyTileSetTemplateService mineralogyTileSetTemplateService)
        {
            this.layersManagerService = layersManagerService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.mineralogyTileSetTemplateService = mineralogyTileSetTemplateService;
        }

        /// <summary>
        /// The mode check ignores case, so "Electron" also qualifies. Any other mode returns an
        /// empty list and registers nothing, and each qualifying call registers the factory
        /// template again under the same fixed id.
        /// </summary>
        public List<ISemFactoryTemplateCreateParameters> CreateFactoryTemplates(string mode, Func<Guid, ITileSetTemplate> factoryTemplateCreation)
        {
            var templates = new List<ISemFactoryTemplateCreateParameters>();

            if (mode.ToLower() != "electron")
            {
                return templates;
            }

            Guid eDSFactoryTemplateId = new Guid("3C1D88A1-887C-4824-9756-B374A7602CCF");

            var tileSetTemplateEDS = factoryTemplateCreation(eDSFactoryTemplateId);

            var EDSParams = new MineralogyTileSetParameters();
            EDSParams.PerformEDSAcquisition = true;
            EDSParams.AcquisitionParameters.XRaySpacingInUm = 5.0;
            EDSParams.AcquisitionParameters.EDSDwellInMs = 6.0;
            EDSParams.ProcessingParameters.ScanningStrategy = Common.ScanningStrategy.Grid;

            var eDSMineTemplate = new MineralogyTileSetTemplate()
            {
                SemTileSetTemplateId = eDSFactoryTemplateId,
                TileSetParameters = EDSParams
            };

            mineralogyTileSetTemplateService.AddFactoryTemplate(eDSMineTemplate);

            templates.Add(new MineralogyFactoryTemplateSettings(tileSetTemplateEDS));

            return templates;
        }

        public void ApplyTileSetToTemplate(ITileLayer tileLayer, ITileSetTemplate template)
        {
            var parameters = mineralogyLayerDataService.GetOrCreateParameters(tileLayer);

            var mineTemplate = new MineralogyTileSetTemplate()
            {
                SemTileSetTemplateId = template.Guid,
                TileSetParameters = parameters
            };

            // Keyed by the template's own tile layer id, so SaveTileSetTemplate must be called
            // with that id to persist it.
            pendingTemplateCreations.Add(template.TileLayer.Guid, mineTemplate);

        }

        public void ApplyTemplateToTileSet(Guid semTemplateId, ITileLayer newTileSet)
        {
            // SEM templates without a mineralogy entry leave the new tile set's parameters as they
            // are.
            var mineTemplate = mineralogyTileSetTemplateService.GetMineralogyTemplate(semTemplateId);

            if (mineTemplate == null)
            {
                return;
            }

            mineralogyLayerDataService.GetOrCreateParameters(newTileSet).CopyFrom(mineTemplate.TileSetParameters);
        }

        public void DeleteTileSetTemplate(Guid semTemplateId)
        {
            mineralogyTileSetTemplateService.DeleteTemplate(semTemplateId);
        }

        public void SaveTileSetTemplate(Guid tileSetIdFromTemplate)
        {
            // An id with nothing pending is ignored, so saving a template that has no mineralogy
            // entry does nothing here.
            if (pendingTemplateCreations.ContainsKey(tileSetIdFromTemplate))
            {
                mineralogyTileSetTemplateService.SaveNewTemplate(pendingTemplateCreations[tileSetIdFromTemplate]);
                pendingTemplateCreations.Remove(tileSetIdFromTemplate);
            }
        }

        public void PrepareTileSetTemplate(Guid sourceTileSetId, Guid tileSetIdFromTemplate, Guid semTemplateId)
        {
            var sourceLayer = layersManagerService.FindLayer(sourceTileSetId) as ITileLayer;

            // Parameters come from the layer found by sourceTileSetId, but the pending entry is
            // keyed by tileSetIdFromTemplate, the id later given to SaveTileSetTemplate.
            var mineralogyParams = mineralogyLayerDataService.GetOrCreateParameters(sourceLayer);

            var template = new MineralogyTileSetTemplate()
            {
                SemTileSetTemplateId = semTemplateId,
                TileSetParameters = mineralogyParams
            };

            pendingTemplateCreations.Add(tileSetIdFromTemplate, template);
        }
    }
}
