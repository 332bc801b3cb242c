using System.Collections.Generic;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// This service provides general layer merge operations
    /// </summary>
    public interface ILayerMergingService
	{
        /// <summary>
        /// Merges a list of layers in order into a new single layer.
        /// The layers must not be affiliated with a parent layer and must consist
        /// of the same layer type (such as tile layers or annotation layers).
        /// </summary>
        /// <param name="layersToMerge"></param>
        void MergeLayers(IList<ILayer> layersToMerge);

        /// <summary>
        /// Checks whether a list of layers can be merged to a single layer         
        /// </summary>
        /// <param name="layersToMerge"></param>        
        /// <param name="reason">empty string if the layers can be merged or a reason why the layers can not be merged</param>
        bool CanMergeLayers(IList<ILayer> layersToMerge, out string reason);
    }
}
