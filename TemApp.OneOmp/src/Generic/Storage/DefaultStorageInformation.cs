/*
 * Supplies the root storage path from the application setting ZENVETORootStoragePath and falls
 * back to the Constants value when that lookup returns null; the config helper must not be null.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Extensions;

namespace TemApp.OneOmp.Generic.Storage
{
    public sealed class DefaultStorageInformation : IStorageInformation
    {
        private IConfigHelper ConfigHelper { get; }

        public DefaultStorageInformation(IConfigHelper configHelper)
        {
            ConfigHelper = configHelper.ThrowWhenNull(nameof(configHelper));
        }

        string IStorageInformation.RootStoragePath => ConfigHelper.GetStringFromAppSettings("ZENVETORootStoragePath") ?? Constants.ZENVETORootStoragePath;
    }
}
