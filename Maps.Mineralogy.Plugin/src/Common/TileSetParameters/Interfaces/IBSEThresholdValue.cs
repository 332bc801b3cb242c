using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces
{
    /// <summary>
    /// One threshold that can be read as an 8-bit value, a 16-bit value or a percentage.
    /// </summary>
    public interface IBSEThresholdValue : INotifyPropertyChanged
    {
        /// <summary>
        /// Represents the threshold value in an agnostic manner.
        /// For example using the 8-bit or 16-bit mode or a percentage value rendered to a string.
        /// </summary>
        double RawValue { get; set; }

        /// <summary>
        /// Treats the threshold value as if it was an 8-bit pixel value.
        /// </summary>
        byte As8BitPixelValue();

        /// <summary>
        /// Treats the threshold value as if it was a 16-bit pixel value.
        /// </summary>
        ushort As16BitPixelValue();

        /// <summary>
        /// Returns a representation of the threshold as a percentage string.
        /// </summary>
        string AsPercentageValue();
    }
}
