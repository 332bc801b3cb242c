using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugin.SEM.API;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Services;


namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs {

    /// <summary>
    /// Decides whether the mineralogy tab is offered for a tile set.
    /// </summary>
    public class MineralogyTileSetTabControl : ITileLayerMainEditControl {
        private readonly bool licensedForMineralogy;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        public Control Control { get; private set; }

        public Guid PluginGuid => Maps.Mineralogy.Plugin.Plugin.MineralogyPlugin.PluginId;

        public string HeaderImageResourceString { get; private set; }

        public string Header { get; private set; }

        public int RequestedPositionInUi { get; private set; }

        public MineralogyTileSetTabControl(
            Control control,
            string headerImageResourceString,
            string headerText,
            int requestedPosition,
            bool licensedForMineralogy,
            IMineralogyLayerDataService mineralogyLayerDataService) {
            Control = control;
            HeaderImageResourceString = headerImageResourceString;
            Header = headerText;
            RequestedPositionInUi = requestedPosition;
            this.licensedForMineralogy = licensedForMineralogy;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
        }

        /// <summary>
        /// The table runs: acquired tiles with EDS on gives true. When unlicensed, no acquired
        /// tiles with EDS off gives false, no acquired tiles with EDS on gives true, and acquired
        /// tiles with EDS off gives false. Every other case, including all licensed cases, gives
        /// true.
        /// </summary>
        public bool CanServe(ITileLayer item) {
            // Return false if it's a tileset from another plugin.
            if (item.PluginGuid != SemApi.SemPluginGuid) {
                return false;
            }

            // This can create parameters for a tile set just by being asked whether it can be
            // served.
            bool performEDSAcquisitionForTileSet =
                mineralogyLayerDataService.GetOrCreateParameters(item).PerformEDSAcquisition;

            // If has acquired tiles and we want to perform EDS acquisition,
            // then we can serve it in the Mineralogy tab.
            if (item.HasAcquiredTiles && performEDSAcquisitionForTileSet)
            {
                return true;
            }
            
            if (!licensedForMineralogy) {
                // If the license for Mineralogy does not allow EDS acquisitions,
                // don't show the Mineralogy tab if we can't perform EDS acquisitions.
                if (item.HasAcquiredTiles == false && performEDSAcquisitionForTileSet == false)
                {
                    return false;
                }
                
                // If has not acquired tiles, but we want to perform EDS acquisition,
                // then we can serve it in the Mineralogy tab.
                if (item.HasAcquiredTiles == false && performEDSAcquisitionForTileSet == true)
                {
                    return true;
                }
                
                // If has acquired tiles, but we don't want to perform EDS acquisition,
                // then we don't serve it in the Mineralogy tab.
                if (item.HasAcquiredTiles == true && performEDSAcquisitionForTileSet == false)
                {
                    return false;
                }
            }
            
            return true;
        }
    }
}
