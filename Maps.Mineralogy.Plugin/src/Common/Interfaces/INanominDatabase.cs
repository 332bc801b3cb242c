/*
 * Declares a disposable Nanomin results database. It covers tile-set entries and their
 * identifiers, the measured-point index, stitched-layer corner and fiducial positions, stitch
 * information, tile offsets for acquisition results, and an explicit save.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Plugins.Interfaces;
using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface INanominDatabase : IDisposable
    {
        TileSet GetTileSetEntry(Guid tileSetId);

        void AddTileSetEntry(TileSet newTileSetEntry);

        /// <summary>
        /// Saving is a separate call, so changes made through the other members may not be stored
        /// until it runs.
        /// </summary>
        void SaveChanges();

        void UpdateTileSetId(Guid newTileSetGuid);

        void GenerateMeasuredPointIndex();

		/// <summary>
		/// Corner positions are tied to a TileSet entry, whereas fiducials below are tied to an
		/// ITileLayer.
		/// </summary>
		void SaveStitchedLayerCornerPositions(
			IEnumerable<CornerStagePosition> positions,
            TileSet tileSet);

		void SaveFiducialPositions(
			IEnumerable<FiducialPosition> fiducials,
            ITileLayer tileLayer);

        void UpdateAcquisitionResultsWithTileOffset(int tileOffsetX, int tileOffsetY);

        void SaveStitchInformation(TileSet tileSet, StitchInformation stitchInformation);
    }
}
