using System;
using System.ComponentModel;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Interfaces
{
    /// <summary>
    /// Phenom layer for the Maps application interface for tile layer limits.
    /// </summary>
    public interface IPhenomTileLayerLimits : ITileLayerLimits, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Gets the safe HW limits.
        /// </summary>
        Limits<double> SafeHwLimits { get; }
        
        /// <summary>
        /// Gets the HFW limits.
        /// </summary>
        Limits<double> HfwLimits { get; }

        /// <summary>
        /// Gets the current HFW limits at the moment the instance is created.
        /// </summary>
        Limits<double> CurrentHfwLimits { get; }
    }
}
