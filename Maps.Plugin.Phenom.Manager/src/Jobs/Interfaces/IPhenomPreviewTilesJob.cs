using System.Collections.Generic;
using Maps.Common.PerseusBase;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Jobs.Interfaces
{
    /// <summary>
    /// Phenom preview tiles job.
    /// Entry point to start acquire an image, create the preview and setup the maps data element.
    /// </summary>
    public interface IPhenomPreviewTilesJob : ITilePreviewJob
    {
        /// <summary>
        /// The tiles that need to be processed.
        /// </summary>
        IEnumerable<ITile> Tiles { get; }

        System.Guid TileLayerGuid { get; }
    }
}
