/*
 * Reports whether the FluCam is available from an app setting; when the setting yields no value,
 * availability defaults to true.
 */
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.Generic.Flucam
{
    public class FlucamAvailabilityProvider : IFlucamAvailabilityProvider
    {
        private IConfigHelper ConfigHelper { get; }

        public FlucamAvailabilityProvider(IConfigHelper configHelper)
        {
            ConfigHelper = configHelper;
        }

        protected virtual bool IsAvailable => ConfigHelper.GetBoolFromAppSettings(Constants.ShowFlucamKey) ?? true;

        bool IFlucamAvailabilityProvider.IsAvailable => IsAvailable;
    }
}
