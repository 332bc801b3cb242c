/*
 * Job that previews a chosen set of tiles from one layer. It is the job type that
 * PreviewTilesJobEngine serves, and the engine reads TileLayerGuid to find the layer.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager.Jobs.Interfaces;
using Maps.Plugins.Interfaces;
using System;
using System.Collections.Generic;

namespace Maps.Plugin.Phenom.Manager.Jobs
{
    public class PreviewTilesJob : AcquisitionJobBase, IPhenomPreviewTilesJob, ITilePreviewJob
    {
        /// <summary>
        /// Tiles is null after this constructor.
        /// </summary>
        public PreviewTilesJob()
        {
        }

        public PreviewTilesJob(ITileLayer layer, IEnumerable<ITile> tiles)
        {
            TileLayerGuid = layer.Guid;
            // The sequence is stored as given and is not enumerated here.
            Tiles = tiles;
            DisplayName = "Preview of '" + layer.DisplayName + "'";
        }

        public Guid TileLayerGuid { get; }

        public IEnumerable<ITile> Tiles { get; }

        public bool Contains(Guid layerGuid)
        {
            return layerGuid == TileLayerGuid;
        }

        public bool ContainsAnotherLayerExcept(Guid layerGuid)
        {
            return false;
        }
    }
}
