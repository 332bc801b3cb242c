using System.ComponentModel;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Focus settings common interface.
    /// </summary>
    public interface IFocusSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Currently applied focus strategy.
        /// </summary>
        FocusStrategy CurrentFocusStrategy { get; set; }

        /// <summary>
        /// The fixed working distance.
        /// </summary>
        double? FixedWorkingDistance { get; set; }

        /// <summary>
        /// The interpolated strategy parameters.
        /// </summary>
        IFocusInterpolationData InterpolationData { get; set; }

        /// <summary>
        /// Copy all the properties from an other focus settings.
        /// </summary>
        /// <param name="focusSettings"> The other settings with the data to copy. </param>
        void CopyFrom(IFocusSettings focusSettings);
    }
}
