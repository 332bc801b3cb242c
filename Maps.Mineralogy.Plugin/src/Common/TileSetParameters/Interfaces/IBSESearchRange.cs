using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces
{
    /// <summary>
    /// A name plus lower and upper thresholds. The threshold objects are read-only references whose
    /// values can be changed.
    /// </summary>
    public interface IBSESearchRange : INotifyPropertyChanged
    {
        /// <summary>
        /// A user readable and meaningful name for the search range for display with UI.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// The threshold limit for the bottom of the search range
        /// </summary>
        IBSEThresholdValue LowerThreshold { get; }

        /// <summary>
        /// The threshold limit of the top of the search range
        /// </summary>
        IBSEThresholdValue UpperThreshold { get; }
    }
}
