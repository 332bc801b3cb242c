/*
 * Keeps a tile layer's per-tile EDS data folders in line with its grid after a resize, handling
 * each resize event under a lock. When the grid changes on the left or top, every tile's column or
 * row index shifts by the size change, so folders are renamed and then moved to their new indices,
 * or deleted when an index drops below zero. A change only on the right or bottom leaves indices
 * alone and deletes folders that fall outside the new grid.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime;
using System.Text.RegularExpressions;
using Maps.Common.Types;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugin.Phenom.Manager.Eds;
using SystemInterface.IO;

namespace Maps.Plugin.Phenom.Manager.Interfaces
{
    public class PhenomTileSyncService
    {
        private readonly IPhenomEdsDataStorageService phenomEdsDataStorageService;
        private readonly IDirectory directoryWrap;
        private readonly IFile fileWrap;
        private readonly object updateLock = new object();

        public PhenomTileSyncService(ILayersManagerService layersManagerService, IPhenomEdsDataStorageService phenomEdsDataStorageService, ITaskWrap taskWrap, IDirectory directoryWrap, IFile fileWrap)
        {
            layersManagerService.TileLayerResized += LayersManagerService_TileLayerResized;
            this.phenomEdsDataStorageService = phenomEdsDataStorageService;
            this.directoryWrap = directoryWrap;
            this.fileWrap = fileWrap;
        }

        private void LayersManagerService_TileLayerResized(object sender, Maps.Plugins.Interfaces.Services.TileLayerResizedEventArgs e)
        {
            // Runs on the event thread, one resize at a time, so each update sees the layer size it was raised for.
            lock (updateLock)
            {
                UpdateIndicesForTile(e);
            }
        }

        private void UpdateIndicesForTile(Maps.Plugins.Interfaces.Services.TileLayerResizedEventArgs e)
        {
            // Layers that are not tile layers, hold no acquired tiles or lack an EDS folder return
            // without touching disk.
            if (!(e.Layer is ITileLayer layer))
            {
                return;
            }

            if (layer.HasAcquiredTiles == false)
            {
                return;
            }

            // eds layer folder path
            string edsLayerFolder = phenomEdsDataStorageService.GetTileLayerEdsDataFolderPath(layer);

            if (!directoryWrap.Exists(edsLayerFolder))
            {
                return;
            }

            // Growing from 3 to 5 columns gives 2, and shrinking from 5 to 3 gives -2.
            int colOffset = (int)(e.TileLayer.Columns - e.OldColumns);
            int rowOffset = (int)(e.TileLayer.Rows - e.OldRows);
            int newX, newY;

            string[] tiles = directoryWrap.GetDirectories(edsLayerFolder);
            List<string> filesToFix = new List<string>();

            // Every folder is renamed before any is moved, so a tile moving to an index whose old
            // folder has not moved yet finds that name free.
            if (e.Left || e.Up)
            {
                // rename all to temporary names
                foreach (var tileFolder in tiles)
                {
                    var name = tileFolder + "mod";
                    directoryWrap.Move(tileFolder, name);
                    filesToFix.Add(name);
                }
            }

            foreach (var tileFolder in tiles)
            {
                // Indices come from the original name, and the renamed path is rebuilt below by
                // appending the same suffix.
                var tileName = new DirectoryInfo(tileFolder).Name;
                // The pattern is matched anywhere in the name, so 'x3_y7' gives column 3 and row
                // 7; folders without it are skipped.
                string pattern = @"x(?<tileX>[\d]+)_y(?<tileY>[\d]+)";
                Match m = Regex.Match(tileName, pattern);

                if (m.Success == false)
                {
                    continue;
                }

                int tileColID = int.Parse(m.Groups["tileX"].Value);
                int tileRowID = int.Parse(m.Groups["tileY"].Value);

                if (e.Left || e.Up)
                {
                    // rename indexes
                    newX = e.Left ? tileColID + colOffset : tileColID;
                    newY = e.Up ? tileRowID + rowOffset : tileRowID;

                    string tileDirectoryName = tileFolder + "mod";
                    // With an offset of -2, column 1 becomes -1 and its data is deleted, while
                    // column 4 moves to 2.
                    if (newX < 0 || newY < 0)
                    {
                        // purge data
                        directoryWrap.Delete(tileDirectoryName, true);
                        continue;
                    }

                    phenomEdsDataStorageService.MoveEdsProjectData(tileDirectoryName, newX, newY, layer);
                }
                else if(tileColID >= e.TileLayer.Columns || tileRowID >= e.TileLayer.Rows)
                {
                    // purge data
                    if(directoryWrap.Exists(tileFolder))
                    {
                        // Shrinking from 5 to 3 columns deletes columns 3 and 4; growth on the
                        // right or bottom deletes nothing.
                        directoryWrap.Delete(tileFolder, true);
                    }
                }
            }
        }
    }
}
