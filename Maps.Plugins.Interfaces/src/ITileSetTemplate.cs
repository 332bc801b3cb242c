using Maps.Plugins.Interfaces;
using System.ComponentModel;
using System;
using System.Collections.Generic;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Saved tile set settings. The owning plugin's parameters are kept apart from the parameters
    /// of external plugins, which are keyed by plugin guid.
    /// </summary>
    public interface ITileSetTemplate : INotifyPropertyChanged
    {
        /// <summary>
        /// A unique Id for the ITileSetTemplate instance.
        /// </summary>
        Guid Guid { get; }

        string DisplayName { get; set; }

        /// <summary>
        /// True for the default template.
        /// </summary>
        bool IsDefault { get; set; }

        string Mode { get; set; }

        ITileLayer TileLayer { get; }

        /// <summary>
        /// Serialized form of PluginParametersObject.
        /// </summary>
        string SerializedPluginParameters { get; set; }

        /// <summary>
        /// Serialized form of ExternalPluginParameters, using the same plugin guid keys.
        /// </summary>
        Dictionary<Guid, string> SerializedExternalPluginParameters { get; }

        object PluginParametersObject { get; set; }

        Dictionary<Guid, object> ExternalPluginParameters { get; }
         
        /// <summary>
        /// Adds new external parameters, or updates them if those guids already exists
        /// </summary>
        void AddOrUpdateExternallParameters(Guid pluginGuid, Object parameters);

        /// <summary>
        /// Removes the currently saved external paramters to the specified plugin
        /// </summary>
        void RemoveExternallParameters(Guid pluginGuid);

        /// <summary>
        /// Has the template been destroyed, indicating that some other process is already updating it
        /// </summary>
        bool IsDestroyed { get; }

        /// <summary>
        /// Indicates if the template is a factory template
        /// </summary>
        bool IsFactory { get;}

        /// <summary>
        /// Raised when the template is destroyed; IsDestroyed then reports true.
        /// </summary>
        event EventHandler Destroyed;
    }
}
