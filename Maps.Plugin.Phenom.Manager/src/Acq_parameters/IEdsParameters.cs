/*
 * Contract for EDS settings: whether to acquire, dwell time, resolution, chosen element numbers
 * with their colors keyed by number, change notification, and taking values from another instance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Media = System.Windows.Media;
using Maps.Plugin.Phenom.Manager.Types;

namespace Maps.Plugin.Phenom.Manager.Acq_parameters
{
    public interface IEdsParameters : INotifyPropertyChanged
    {
        bool PerformEdsAcquisition { get; set; }
        double EdsDwellTimeInMilliseconds { get; set; }
        EdsResolutionOption EdsResolutionOption { get; set; }
        IList<int> Elements { get; set; }
        IDictionary<int, Media.Color> ElementColors { get; set; }

        void CopyFrom(IEdsParameters otherEdsParameters);
    }
}
