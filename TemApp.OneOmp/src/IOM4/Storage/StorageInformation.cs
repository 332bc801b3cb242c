/*
 * Resolves the root storage path through CacheProperty in a fixed order: an app-settings override,
 * then each storage-information device in array order, then a built-in default constant. A device
 * is skipped if reading its path throws or yields null or empty. Each failure is logged with a
 * name taken from whichever identification interface the device implements.
 */
using IomAcquisitionCameraRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using System;

namespace TemApp.OneOmp.IOM4.Storage
{
    public sealed class StorageInformation : StorageInformationBase<Iom4AcquisitionRCW.IStorageInformation[]>
    {
        private IConfigHelper ConfigHelper { get; }

        public StorageInformation(IDisposeStack disposeStack, Iom4AcquisitionRCW.IStorageInformation[] iomStorageInformation, IConfigHelper configHelper)
            : base(disposeStack, iomStorageInformation)
        {
            ConfigHelper = configHelper.ThrowWhenNull(nameof(configHelper));
        }

        protected override string RootStoragePath
            => CacheProperty(() =>
            {
                // A non-empty setting wins without any device being queried.
                var configOverride = ConfigHelper.GetStringFromAppSettings("ZENVETORootStoragePath");
                if (!string.IsNullOrEmpty(configOverride))
                    return configOverride;

                foreach (var viaIom in IOMStorageInformation)
                {
                    try
                    {
                        var ret = viaIom.RootStoragePath;
                        if (string.IsNullOrEmpty(ret))
                            throw new ArgumentNullException();

                        return ret;
                    }
                    catch (Exception x)
                    {
                        Log.Developer1.Warning($"Can not retrieve RootStoragePath via {GetCameraName(viaIom)}.{Environment.NewLine}{x}");
                    }
                }

                Log.Developer1.Error("Can not retrieve RootStoragePath via IOM, returning default one (can be overridden via App.config).");
                // Also reached when the array is empty.
                return Constants.ZENVETORootStoragePath;
            });

        private static string GetCameraName(Iom4AcquisitionRCW.IStorageInformation storageInformation)
        {
            // Tries the device-identification name first, then the camera detector name, then a
            // fixed placeholder.
            return (storageInformation as Iom4AcquisitionRCW.IDeviceIdentification)?.Name
                ?? (storageInformation as ICameraDetector2)?.Name
                ?? "<not available>";
        }
    }
}
