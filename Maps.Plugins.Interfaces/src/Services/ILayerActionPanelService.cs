using System;
using System.Collections.Generic;

using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Plugin may declare as many LayerActionPanel lists as they want. A list can be filled with layers.
    /// If the user selects a layer in a LayerActiononPanel list, this layer is set to the layerSelected property. All other LayerActionList(s) are set to unselected
    /// for ease of use:
    /// Mailnly LayerActionPanel layer's manipulationmethods act on the selected layer property. The Indirection solely exists to prevent influencing other LayerActionPanel lists
    /// with the same layers that may coincidently exist.    
    /// </summary>
    public interface ILayerActionPanelService
    {
        /// <summary>
        /// Returns the selected layer in the selected LayerActionList
        /// </summary>
        ILayer SelectedLayer { get; }

        /// <summary>
        /// Returns the selected LayerActionList
        /// </summary>
        ILayerActionList SelectedList { get; }

        /// <summary>
        /// Creates a new LayerActionList ands adds it to the layerActionPanel
        /// </summary>
        /// <param name="layerGroup">Layer group containing drag&drop-able layers</param>
        /// <param name="listName">Name of the panel list. The list name is used to display the type of layers in the panel. Usually, the ILayer displayname is used.</param>
        /// <param name="filter">A optional layer filter</param>
        /// <param name="recursive">A optional flag to indicate, wether the list should only fetch the first layer or recurswith subgroups. Default false</param>
        /// <returns>The created list for the client to add/remove layers</returns>
        ILayerActionList AddList(ILayerGroup layerGroup, string listName = null, Predicate<ILayer> filter = null, bool recursive = false);

        /// <summary>
        /// Creates an empty list with initial properties set, the layers still needs to be added with AddLayer and FixLayerOrder
        /// </summary>
        /// <param name="listName">Name of the panel list. The list name is used to display the type of layers in the panel. Usually, the ILayer displayname is used.</param>
        /// <param name="filter">A optional layer filter</param>
        /// <returns>The created list for the client to add/remove layers</returns> 
        ILayerActionList AddList(string listName, Predicate<ILayer> filter);

        /// <summary>
        /// Creates an empty list and optionally back initializes it with the provided layers
        /// </summary>
        /// <param name="listName">Name of the panel list. The list name is used to display the type of layers in the panel. Usually, the ILayer displayname is used.</param>
        /// <param name="layers">Optional layer list to back initialize the list</param>
        /// <returns></returns>
        ILayerActionList AddList(string listName, IList<ILayer> layers = null);

        /// <summary>
        /// Opens the LayerActonPanel
        /// </summary>
        void RequestOpenPanel();

        /// <summary>
        /// Closes the LayerActonPanel
        /// </summary>
        void RequestClosePanel();

        /// <summary>
        /// Triggered if the selected layer changed
        /// </summary>
        event EventHandler<LayerEventArgs> SelectedLayerChanged;

        /// <summary>
        /// Triggered if the selected LayerActionList
        /// </summary>
        event EventHandler<Rendario.Applications.Perseus.Base.Types.EventArgs<ILayerActionList>> SelectedListChanged; 

    }
}
