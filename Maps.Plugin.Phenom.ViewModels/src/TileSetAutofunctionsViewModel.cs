/*
 * Lists the auto functions that the auto functions manager offers next to the settings stored in
 * the tile layer's acquisition parameters, which are fetched or created from the data cache. The
 * add command builds a settings entry for the chosen auto function and appends it to those
 * parameters. It refuses a null function or a tile set that the layer lock service reports as
 * locked. The available list is read once at construction, while the settings list is read from
 * the parameters on each access.
 */
using System.Collections.Generic;
using System.Linq;
using Maps.Licensing.Interfaces;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Autofunctions;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.ViewModels;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// The auto functions of the selected Phenom tile set: the ones the microscope offers and the
    /// ones set for the tile set, which can be added while the tile set is not locked.
    /// </summary>
    public class TileSetAutofunctionsViewModel : ViewModelBase
    {
        private readonly ITileLayer tileLayer;
        private readonly PhenomAcquisitionParameters parameters;
        private readonly ILayerLockService layerLockService;

        public TileSetAutofunctionsViewModel(ITileLayer tileLayer, ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
            PhenomMicroscopeManager microscopeManager, ILayerLockService layerLockService, ILicenseService licenseService,
            IWorkflowService workflowService, AutoFunctionsManager autoFunctionsManager)
        {
            this.tileLayer = tileLayer;
            this.layerLockService = layerLockService;
            parameters = tileLayerDataCache.GetOrCreateParameters(tileLayer);
            AvailableAutoFunctions = autoFunctionsManager.AvailableAutoFunctions;
            // The command parameter is cast to IAutoFunction: a null passes through to Add, and
            // any other type throws InvalidCastException.
            AddCommand = new MapsCommand(autoFunction => Add((IAutoFunction)autoFunction), "Phenom.AddAutoFunction");
        }

        public IList<IAutoFunction> AvailableAutoFunctions { get; }

        public IList<AutoFunctionSettings> AutoFunctionsSettings => parameters.AutoFunctionsSettings;

        public MapsCommand AddCommand { get; }

        private void Add(IAutoFunction autoFunction)
        {
            // A missing lock service, or no lock entry for this tile set, counts as unlocked.
            if (autoFunction == null || layerLockService?[tileLayer.Guid]?.IsLocked == true)
                return;
            // The new entry takes the first allowed mode, or the mode type's default value when no
            // mode is allowed.
            parameters.AddAutoFunctionSetting(new AutoFunctionSettings(autoFunction.Guid) { Mode = autoFunction.AllowedModes.FirstOrDefault() });
            OnPropertyChanged(nameof(AutoFunctionsSettings));
        }
    }
}
