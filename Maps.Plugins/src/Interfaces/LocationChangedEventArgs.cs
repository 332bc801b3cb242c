using Maps.Plugins.DataTypes;
using System;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Event data for a change of position, with each delta as a length in meters.
    /// </summary>
    public class LocationChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The change in X position.
        /// </summary>
        public LengthValue XDelta { get; }

        /// <summary>
        /// The change in Y position.
        /// </summary>
        public LengthValue YDelta { get; }

        public LocationChangedEventArgs(LengthValue xDelta, LengthValue yDelta)
        {
            XDelta = xDelta;
            YDelta = yDelta;
        }
    }
}
