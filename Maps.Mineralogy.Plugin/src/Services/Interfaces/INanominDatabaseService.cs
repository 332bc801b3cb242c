/*
 * Keeps a tile layer's Nanomin database entry current. It records a new tile set with the
 * directory holding its database, and the final stitched BSE pyramid path with corner stage and
 * fiducial positions. It also synchronizes the layer name and applies integer X and Y tile offsets
 * to saved tile data.
 */
using System.Collections.Generic;
using Maps.Mineralogy.Plugin.Common;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface INanominDatabaseService
    {
        void UpdateTileLayerEntryWithFinalResult(ITileLayer tileLayer,
                                                 string stitchedBsePyramidPath,
                                                 IEnumerable<CornerStagePosition> cornerPositions,
                                                 IEnumerable<FiducialPosition> fiducialPositions);

        void UpdateTileLayerEntryWithNewTileSet(ITileLayer newTileLayer, string directoryContainingDb);

        void SynchonizeTileLayerName(ITileLayer tileLayer);

        void UpdateSavedTileDataWithOffset(ITileLayer tileLayer, int tileOffsetX, int tileOffsetY);
    }
}
