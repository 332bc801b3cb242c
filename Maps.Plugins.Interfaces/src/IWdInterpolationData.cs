using System.ComponentModel;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Handle data for working distance interpolation.
    /// </summary>
    public interface IWdInterpolationData : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the point1 distance.
        /// </summary>
        /// <value>
        /// The point1 distance.
        /// </value>
        Length? Point1Distance
        {
            // Three reference points, each a working distance paired with a stage position; a
            // point is unset when null.
            get; set;
        }

        /// <summary>
        /// Gets or sets the point1 position.
        /// </summary>
        /// <value>
        /// The point1 position.
        /// </value>
        Position? Point1Position
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the point2 distance.
        /// </summary>
        /// <value>
        /// The point2 distance.
        /// </value>
        Length? Point2Distance
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the point2 position.
        /// </summary>
        /// <value>
        /// The point2 position.
        /// </value>
        Position? Point2Position
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the point3 distance.
        /// </summary>
        /// <value>
        /// The point3 distance.
        /// </value>
        Length? Point3Distance
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the point3 position.
        /// </summary>
        /// <value>
        /// The point3 position.
        /// </value>
        Position? Point3Position
        {
            get; set;
        }
    }
}
