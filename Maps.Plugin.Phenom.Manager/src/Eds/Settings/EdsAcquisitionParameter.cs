/*
 * Exposes the PerformEdsAcquisition flag of the EDS parameters as an enable switch, reading and
 * writing the shared parameters object directly.
 */
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.Interfaces.Eds;
using System;

namespace Maps.Plugin.Phenom.Manager.Eds.Settings
{
    public class EdsAcquisitionParameter : IEdsPerformEdsAcquisitionChoice
    {
        private readonly IPhenomAcquisitionParameters acqParams;

        public bool IsEnabled
        {
            get => acqParams.EdsParameters.PerformEdsAcquisition;

            set
            {
                // IsEnabledChanged fires only when a set changes the flag. Setting the current
                // value, or changing the flag on the parameters directly, raises nothing here.
                if (acqParams.EdsParameters.PerformEdsAcquisition != value)
                {
                    acqParams.EdsParameters.PerformEdsAcquisition = value;
                    IsEnabledChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler IsEnabledChanged;

        public EdsAcquisitionParameter(IPhenomAcquisitionParameters acquisitionParameters)
        {
            this.acqParams = acquisitionParameters;
        }
    }
}
