namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Represents a list to arrange related layers and control
    /// which one is the front most which one is located in the background
    /// </summary>
    public interface ILayerActionList
    {
        /// <summary>
        /// Name of the LayerActionList, to be displayed in the UI
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Adds a layer to the Object list
        /// </summary>
        /// <param name="layer"></param>
        void AddLayer(ILayer layer);

        /// <summary>
        /// Removes a layer to the Object list
        /// </summary>
        void RemoveLayer(ILayer layer);

        /// <summary>
        /// Forces a UI update of the panel according to the registerd list, should be called after calling AddLayer or RemoveLayer
        /// </summary>
        void ForceUpdate();
    }
}
