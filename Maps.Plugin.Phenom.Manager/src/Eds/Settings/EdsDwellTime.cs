/*
 * Exposes the EDS dwell time of the acquisition parameters in milliseconds, with a range of 1 ms
 * to 10 s and a change event.
 */
using Rendario.Types;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Eds;
using System;

namespace Maps.Plugin.Phenom.Manager.Eds.Settings
{
    public class EdsDwellTime : IEdsDwellTime
    {
        private readonly IPhenomAcquisitionParameters acquisitionParams;

        public double ValueInMilliseconds
        {
            get => acquisitionParams.EdsParameters.EdsDwellTimeInMilliseconds;
            set
            {
                // ValueChanged fires only on an actual change, and the setter does not limit the
                // value to RangeMin or RangeMax.
                if (value != acquisitionParams.EdsParameters.EdsDwellTimeInMilliseconds)
                {
                    acquisitionParams.EdsParameters.EdsDwellTimeInMilliseconds = value;
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public double RangeMin => new Dwell(1, TimeUnit.MilliSeconds).GetValue(TimeUnit.MilliSeconds);

        /// <summary>
        /// This is ten seconds expressed in milliseconds, i.e. 10000. Both bounds are rebuilt on
        /// every read.
        /// </summary>
        public double RangeMax => new Dwell(10, TimeUnit.Seconds).GetValue(TimeUnit.MilliSeconds);

        public event EventHandler ValueChanged;

        public EdsDwellTime(IPhenomAcquisitionParameters acquisitionParams)
        {
            this.acquisitionParams = acquisitionParams;
        }
    }
}
