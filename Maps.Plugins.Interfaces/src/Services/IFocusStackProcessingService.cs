namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Service that manages the creation of merged focus stack (z-stack) tiles
    /// </summary>
    public interface IFocusStackProcessingService
    {
        /// <summary>
        /// Merges focus stacks for a given tile layer.
        /// The new layer has the same tiling as the original layer but only has 
        /// a single XY-plane.
        /// </summary>
        ITileLayer CreateMergedLayer(ITileLayer tileLayer);


        /// <summary>
        /// Generates merged focus stack for a particular tile.
        /// </summary>
        void ProcessFocusStack(ITileLayer tileLayer, int channel, ITile tile, string outputPath);
    }
}
