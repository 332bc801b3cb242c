namespace Maps.Plugins.Interfaces.Logging
{
    /// <summary>
    /// Use this if the logged event is a property on a layer and the change in the layer name shoudl be logged
    /// </summary>
    public interface ILayerDependant
    {
        /// <summary>
        /// Returns the current name of the layer in an user friendly manner
        /// </summary>
        /// <returns></returns>
        string GetCurrentLayerName();
    }
}
