using System;
using System.ComponentModel;
using Maps.Plugin.Phenom.Manager.Autofunctions;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Interface common to all auto function settings allowing models to track main properties.
    /// </summary>
    public interface IAutoFunctionSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// The definition guid.
        /// </summary>
        Guid DefinitionGuid { get; }

        /// <summary>
        /// The auto functions mode.
        /// </summary>
        AutoFunctionMode Mode { get; set; }

        /// <summary>
        /// The guid of the associated tile list.
        /// </summary>
        Guid? SelectedTileListGuid { get; set; }

        /// <summary>
        /// Copy all the properties from another settings instance.
        /// </summary>
        /// <param name="other"> The other instance. </param>
        void CopyFrom(AutoFunctionSettings other);

        /// <summary>
        /// Clone the current settings.
        /// </summary>
        /// <returns> The new settings. </returns>
        AutoFunctionSettings Clone();
    }
}
