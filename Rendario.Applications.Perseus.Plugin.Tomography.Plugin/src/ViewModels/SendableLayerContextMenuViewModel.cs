/*
 * Tracks which of the selected layers can be sent to tomography, in three groups: lamella sites,
 * areas of interest and sites of interest. Both selection events rebuild the three lists and set a
 * flag for each group. The flag setters also raise IsSendableLayerSelected, which shows the menu
 * entry when any group is non-empty. SendToTomography checks the service once, then exports each
 * non-empty group with the lists from the last refresh.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Plugin.Cryo.Manager;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels
{
    public class SendableLayerContextMenuViewModel : DataExchangeViewModelBase
    {
        private readonly ITomographyExportService tomographyExportService;
        private readonly ISelectionService layerSelectionService;
        private readonly ICryoLayerManager cryoLayerManager;
        private readonly ITemLayerManager temLayerManager;
        /// <summary>
        /// All three lists are null until the first selection event. The flags are then false, so
        /// SendToTomography never reads the lists while they are null.
        /// </summary>
        private List<ILayer> selectedLamellaLayers;
        private List<ILayer> selectedAreaLayers;
        private List<ILayer> selectedSiteLayers;
        private bool isLamellaSiteSelected;
        private bool isAreaLayerSelected;
        private bool isSiteLayerSelected;

        /// <summary>
        /// Never assigned here, so it stays null.
        /// </summary>
        public ICommand UpdateBatchPositionsCommand { get; }

        public ICommand SendToTomographyCommand { get; }

        public SendableLayerContextMenuViewModel(
            IDialogService dialogService,
            ITomographyExportService tomographyExportService,
            ISelectionService layerSelectionService,
            ICryoLayerManager cryoLayerManager,
            ITemLayerManager temLayerManager,
            IGrpcServiceManager grpcServiceManager) : base(dialogService, grpcServiceManager)
        {
            this.tomographyExportService = tomographyExportService;
            this.layerSelectionService = layerSelectionService;
            this.cryoLayerManager = cryoLayerManager;
            this.temLayerManager = temLayerManager;

            SendToTomographyCommand = new MapsCommand(_ =>
            {
                SendToTomography();
            }, () => true);

            layerSelectionService.CurrentLayerChanged += LayerSelectionService_CurrentLayerChanged;
            layerSelectionService.SelectedLayersChanged += LayerSelectionService_SelectedLayersChanged;
        }

        /// <summary>
        /// Derived from the three flags, so each flag setter raises it by hand.
        /// </summary>
        public bool IsSendableLayerSelected => isLamellaSiteSelected || isAreaLayerSelected || isSiteLayerSelected;

        public bool IsLamellaSiteSelected
        {
            get => isLamellaSiteSelected;
            set
            {
                // Notifications fire on every assignment, even when the value is unchanged.
                isLamellaSiteSelected = value;
                OnPropertyChanged(nameof(IsLamellaSiteSelected));
                OnPropertyChanged(nameof(IsSendableLayerSelected));
            }
        }

        public bool IsAreaLayerSelected
        {
            get => isAreaLayerSelected;
            set
            {
                isAreaLayerSelected = value;
                OnPropertyChanged(nameof(IsAreaLayerSelected));
                OnPropertyChanged(nameof(IsSendableLayerSelected));
            }
        }

        public bool IsSiteLayerSelected
        {
            get => isSiteLayerSelected;
            set
            {
                isSiteLayerSelected = value;
                OnPropertyChanged(nameof(IsSiteLayerSelected));
                OnPropertyChanged(nameof(IsSendableLayerSelected));
            }
        }

        private void LayerSelectionService_CurrentLayerChanged(object sender, System.EventArgs e)
        {
            RefreshSelectedLayers();
        }

        private void LayerSelectionService_SelectedLayersChanged(object sender, System.EventArgs e)
        {
            RefreshSelectedLayers();
        }

        private void RefreshSelectedLayers()
        {
            // New lists are made on each refresh, so layers no longer selected drop out.
            selectedLamellaLayers = new List<ILayer>();
            selectedAreaLayers = new List<ILayer>();
            selectedSiteLayers = new List<ILayer>();
            foreach (var layer in layerSelectionService.SelectedLayers)
            {
                // The three checks are independent, so one layer that matches more than one type
                // is added to each matching list.
                if (cryoLayerManager.IsLayerOfType(layer, LayerType.Lamella))
                {
                    selectedLamellaLayers.Add(layer);
                }

                if (temLayerManager.IsAreaOfInterestLayer(layer))
                {
                    selectedAreaLayers.Add(layer);
                }

                if (temLayerManager.IsSiteOfInterestLayer(layer))
                {
                    selectedSiteLayers.Add(layer);
                }
            }

            // For example, two lamella layers and one site layer give true, false and true.
            IsLamellaSiteSelected = selectedLamellaLayers.Count > 0;
            IsAreaLayerSelected = selectedAreaLayers.Count > 0;
            IsSiteLayerSelected = selectedSiteLayers.Count > 0;
        }

        private void SendToTomography()
        {
            // Service state is checked only once, before all exports. If one export throws, the
            // later groups are not sent.
            if (ShowErrorIfServiceNotRunning())
            {
                return;
            }

            // Exports run in a fixed order: lamella sites, then areas of interest, then sites of
            // interest.
            if (IsLamellaSiteSelected)
            {
                tomographyExportService.ExportLamellaSitesToGrpcServer(selectedLamellaLayers, false);
            }

            if (IsAreaLayerSelected)
            {
                tomographyExportService.ExportAreasOfInterestToGrpcServer(selectedAreaLayers, false);
            }

            if (IsSiteLayerSelected)
            {
                tomographyExportService.ExportSitesOfInterestToGrpcServer(selectedSiteLayers, false);
            }
        }
    }
}
