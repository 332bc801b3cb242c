namespace Maps.Mineralogy.Plugin.Common
{
    using System;
    using Rendario.Applications.SelveLix.BasicTypes.Models;

    /// <summary>
    /// Event argument that allows the hosting plugin to set off events when an event pair is added.
    /// </summary>
    public class AddNewRangeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the mineral calibration range that has been added.
        /// </summary>
        public MineralBseCalibration Mineral { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNewRangeEventArgs"/> class.
        /// </summary>
        /// <param name="mineral">The mineral calibration range that has been added.</param>
        public AddNewRangeEventArgs(MineralBseCalibration mineral)
        {
            // The calibration range is passed through unchanged to handlers.
            Mineral = mineral;
        }
    }
}
