using System;
using System.Collections.Generic;
using Maps.Licensing.Interfaces;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Moq;

namespace Phenom.Tests
{
    /// <summary>
    /// The Phenom managers joined as PhenomPlugin joins them, on host services that record calls.
    /// </summary>
    internal class TestWorld
    {
        public TestWorld()
        {
            Settings = new PhenomSettings();
            License = new Mock<ILicenseService> { DefaultValue = DefaultValue.Mock };
            DataCache = new TileLayerDataCache<PhenomAcquisitionParameters>(PluginGuidHolder.Guid);
            SystemLock = new Mock<ISystemLockService> { DefaultValue = DefaultValue.Mock };
            Instruments = new PhenomInstrumentsManager(Settings, License.Object);
            Microscope = new PhenomMicroscopeManager(SystemLock.Object, DataCache,
                new Mock<Maps.Plugins.Interfaces.Services.NotificationPopupService.INotificationPopupService>().Object,
                new Mock<Maps.Plugins.Interfaces.Services.DialogService.IDialogService>().Object);
        }

        public PhenomSettings Settings { get; }
        public Mock<ILicenseService> License { get; }
        public TileLayerDataCache<PhenomAcquisitionParameters> DataCache { get; }
        public Mock<ISystemLockService> SystemLock { get; }
        public PhenomInstrumentsManager Instruments { get; }
        public PhenomMicroscopeManager Microscope { get; }
    }
}
