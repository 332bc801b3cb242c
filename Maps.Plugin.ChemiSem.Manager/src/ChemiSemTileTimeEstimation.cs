/*
 * Estimates per-tile acquisition time for ChemiSem tile sets and tells the host when an estimate
 * may have changed. GetEstimatedTimeForTile looks up the layer through the layer manager, fetches
 * its EDS parameters, and turns the provider's seconds into a TimeSpan. Separately, the
 * constructor subscribes to selection changes. Each change moves the PropertyChanged subscription
 * to the parameters of the newly selected layer. Only changes to properties that feed the estimate
 * raise TimeEstimationChanged for that layer.
 */
using System;
using System.ComponentModel;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class ChemiSemTileTimeEstimation : IExternalTileTimeEstimation
    {
        private readonly IEdsTimeEstimateProvider edsTimeEstimateProvider;
        private readonly ISelectionService selectionService;
        private readonly IChemiSemTileLayerManager tileLayerManager;
        private readonly IEdsParametersProvider edsParametersProvider;
        private ILayer currentLayer;
        private IEdsParameters edsParameters;

        public ChemiSemTileTimeEstimation(IEdsTimeEstimateProvider edsTimeEstimateProvider,
            IChemiSemTileLayerManager tileLayerManager, IEdsParametersProvider edsParametersProvider,
            ISelectionService selectionService)
        {
            this.edsTimeEstimateProvider = edsTimeEstimateProvider;
            this.selectionService = selectionService;
            this.tileLayerManager = tileLayerManager;
            this.edsParametersProvider = edsParametersProvider;

            // Until the first selection change no parameters are watched, so edits to a layer
            // selected before construction raise nothing.
            selectionService.CurrentLayerChanged += SelectionService_CurrentLayerChanged;
        }

        public Guid Id => PluginGuidsHolder.ChemiSemTileTimeEstimationGuid;

        public event EventHandler<Guid> TimeEstimationChanged;

        public TimeSpan GetEstimatedTimeForTile(Guid tileSetId)
        {
            ITileLayer tileLayer = tileLayerManager.GetTileLayer(tileSetId);
            var edsParameters = edsParametersProvider.GetEdsParameters(tileLayer);
            return TimeSpan.FromSeconds(edsTimeEstimateProvider.EstimateSingleTileAcquisitionTime(tileLayer, edsParameters));
        }

        private void OnTimeEstimationChanged(Guid tileSetId)
        {
            TimeEstimationChanged?.Invoke(this, tileSetId);
        }

        private void SelectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            if (edsParameters != null)
            {
                edsParameters.PropertyChanged -= EdsParameters_PropertyChanged;
            }

            currentLayer = selectionService.CurrentLayer;
            // A selected layer that is not an ITileLayer reaches the provider as null through the
            // as-cast.
            edsParameters = edsParametersProvider.GetEdsParameters(currentLayer as ITileLayer);
            if (edsParameters != null)
            {
                edsParameters.PropertyChanged += EdsParameters_PropertyChanged;
            }
        }

        private void EdsParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to other properties are ignored. The event carries the Guid of the selected
            // layer, not of the sender.
            if (e.PropertyName == nameof(IEdsParameters.PerformEdsAcquisition)
                || e.PropertyName == nameof(IEdsParameters.DwellTimeInSeconds)
                || e.PropertyName == nameof(IEdsParameters.ScanResolution)
                || e.PropertyName == nameof(IEdsParameters.NumberOfFrames)
                || e.PropertyName == nameof(IEdsParameters.CombineWithBseAcquisition)
                || e.PropertyName == nameof(IEdsParameters.EdsAnalysisParameters))
            {
                OnTimeEstimationChanged(currentLayer.Guid);
            }
        }
    }
}
