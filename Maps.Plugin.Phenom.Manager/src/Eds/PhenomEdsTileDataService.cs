/*
 * Creates, loads and saves the per-tile EDS project data of a Phenom tile layer. CreateTileData
 * builds a fresh EdxProject from the tile's stored standard image with the EDS map attached.
 * LoadTileData reads an ELID project file and SaveTileData writes one, both at the path the EDS
 * storage service gives for the tile, so a saved tile can later be loaded. Each returned object
 * wraps the project together with the OpenCV and path wrappers.
 */
using Maps.Common.OpenCV;
using Maps.Common.PerseusBase;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using PhenomWorld.Net;
using PhenomWorld.Net.Edx;
using SystemInterface.IO;
using System;
using System.IO;

namespace Maps.Plugin.Phenom.Manager.Eds
{
    public class PhenomEdsTileDataService : IPhenomEdsTileDataService
    {
        private readonly IImageDataService imageDataService;

        private readonly IPhenomEdsDataStorageService phenomEdsDataStorageService;

        private readonly IFile fileWrap;

        private readonly IPath pathWrap;

        private readonly IOpenCV openCv;

        private readonly IDirectory directoryWrap;

        public PhenomEdsTileDataService(IImageDataService imageDataService, IPhenomEdsDataStorageService phenomEdsDataStorageService, IFile fileWrap, IPath pathWrap, IOpenCV openCv, IDirectory directoryWrap)
        {
            this.imageDataService = imageDataService;
            this.fileWrap = fileWrap;
            this.pathWrap = pathWrap;
            this.phenomEdsDataStorageService = phenomEdsDataStorageService;
            this.openCv = openCv;
            this.directoryWrap = directoryWrap;
        }

        public IPhenomEdsTileData CreateTileData(ITile tile, ITileLayer parentTileLayer, IEdsMap edsMap)
        {
            // The standard image is looked up at the layer's first plane index, with the other
            // indices fixed at 0. Creation fails with InvalidOperationException if that file is
            // absent.
            string standardImagePath = imageDataService.GetTileFilePath(parentTileLayer.Guid, tile.Row, tile.Column, 0, parentTileLayer.FirstPlaneIndex, 0);
            if (!fileWrap.Exists(standardImagePath))
            {
                throw new InvalidOperationException(string.Format("Missing standard phenom image for tile r{0}-c{1}", tile.Row, tile.Column));
            }

            // Sample names use one-based, three-digit numbers, so row 0, column 4 gives
            // "Tile_001_005".
            string tileDataSampleName = string.Format("Tile_{0:D3}_{1:D3}", tile.Row + 1, tile.Column + 1);
            EdxProject tileProject = new EdxProject();
            EdxImage standardImage = new EdxImage(PhenomImageIO.LoadPhenomImage(standardImagePath), tileDataSampleName);
            // The map object is added to the image before the image joins the project.
            standardImage.Add(edsMap.GetPhenomMapObject());
            tileProject.AddImage(standardImage);
            return new PhenomEdsTileData(tileProject, openCv, pathWrap);
        }

        public IPhenomEdsTileData LoadTileData(ITile tile, ITileLayer parentTileLayer)
        {
            string elidProjectPath = phenomEdsDataStorageService.GetTileEdsProjectDataFilePath(tile, parentTileLayer);
            if (!fileWrap.Exists(elidProjectPath))
            {
                // Unlike in CreateTileData, a missing file here raises FileNotFoundException.
                throw new FileNotFoundException("Unable to find phenom eds project file at " + elidProjectPath);
            }

            EdxProject edxProject = ElidIO.LoadElid(elidProjectPath);
            return new PhenomEdsTileData(edxProject, openCv, pathWrap);
        }

        public void SaveTileData(IPhenomEdsTileData tileData, ITile tile, ITileLayer parentTileLayer)
        {
            string edsProjectFilePath = phenomEdsDataStorageService.GetTileEdsProjectDataFilePath(tile, parentTileLayer);
            string directoryName = pathWrap.GetDirectoryName(edsProjectFilePath);
            // The project file's folder is created when needed so that SaveElid can write into it.
            if (!directoryWrap.Exists(directoryName))
            {
                directoryWrap.CreateDirectory(directoryName);
            }

            EdxProject edxProject = tileData.GetPhenomProjectObject();
            ElidIO.SaveElid(edxProject, edsProjectFilePath);
        }
    }
}
