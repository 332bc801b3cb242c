/*
 * Copies the mineralogy parameters of one tile layer onto another when a tile set is copied.
 */
using System;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Common.SemInterop
{
    public class MineralogyTileSetCopyHandler : IExternalTileSetCopyHandler
    {
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly ILayersManagerService layersManagerService;

        public Guid Id => new Guid("9332AC56-C901-4837-8792-C19EE3907F55");

        public MineralogyTileSetCopyHandler(IMineralogyLayerDataService mineralogyLayerDataService, ILayersManagerService layersManagerService)
        {
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.layersManagerService = layersManagerService;
        }

        /// <summary>
        /// Both sides use GetOrCreateParameters, so a source layer without stored parameters
        /// contributes freshly created ones, and the target is given parameters if it had none.
        /// </summary>
        public void Copy(ITileLayer originalTileSet, ITileLayer newTileSet)
        {
            var originalParams = mineralogyLayerDataService.GetOrCreateParameters(originalTileSet);
            var newParams = mineralogyLayerDataService.GetOrCreateParameters(newTileSet);

            newParams.CopyFrom(originalParams);
        }
    }
}
