/*
 * Imports a MeasurementSnapMap element of an XPS project file onto an image layer that already
 * exists under a translated guid. It uses the context's translation table to find the layer,
 * stamps the layer as a snap map of this plugin, and then fills the cached SnapMapParameters for
 * that layer. Those parameters hold the technique, the image channels, and the project paths of an
 * optional VGP file and data folder. All of this runs inside a dispatcher call. A channel or side
 * file that fails is logged and skipped without failing the whole import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Maps.Plugins.Interfaces;
using Maps.Common.Services;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;
using Maps.Plugins.Services.Layers.DataCache;


namespace MapsPlugin.XPS.Manager
{
    public class SnapMapReader : ZenvetoDataReaderBase
    {
        const string xpsNamespace = "http://www.thermofisher.com/schemas/xps";

        private SnapMapManager snapMapManager;
        private ILayerDataCache<SnapMapParameters> snapMapParametersCache;

        /// <summary>
        /// Each of these services is looked up on every access rather than stored.
        /// </summary>
        private IDispatcherService dispatcherService
        {
            get { return MapsServices.GetService<IDispatcherService>(); }
        }

        private ILayersManagerService layersManagerService
        {
            get { return MapsServices.GetService<ILayersManagerService>(); }
        }

        private IDialogService dialogService
        {
            get { return MapsServices.GetService<IDialogService>(); }
        }

        private IDataStorageService dataStorageService
        {
            get { return MapsServices.GetService<IDataStorageService>(); }
        }

        public SnapMapReader(SnapMapManager snapMapManager, ILayerDataCache<SnapMapParameters> snapMapParametersCache)
        {
            this.snapMapManager = snapMapManager;
            this.snapMapParametersCache = snapMapParametersCache;
        }

        public override bool TryRead(XmlNode xmlNode, IZenvetoDataReaderContext context)
        {
            // Nodes of any other name or namespace are declined with false so another reader can
            // handle them.
            if (xmlNode.NamespaceURI != xpsNamespace || xmlNode.LocalName != "MeasurementSnapMap")
            {
                return false;
            }

            // Declared outside the action so that the error log can name the snap map guid once it
            // has been read.
            Guid snapMapGuid = Guid.Empty;
            bool success = false;
            dispatcherService.Invoke(new Action(() =>
            {
                try
                {
                    snapMapGuid = Read<Guid>("Guid", xmlNode, context);

                    // The layer must already exist under the translated guid; otherwise the import
                    // fails here and the error is logged.
                    if (!context.GuidTranslationTable.ContainsKey(snapMapGuid))
                    {
                        throw new Exception("Cannot find layer for snap map " + snapMapGuid);
                    }
                    Guid newGuid = context.GuidTranslationTable[snapMapGuid];
                    var layer = layersManagerService.FindLayer(newGuid) as IImageLayer;
                    // The guid is set before the manager sees the layer, because CanServe accepts
                    // only layers that carry it and also have cached parameters.
                    layer.PluginGuid = PluginGuidHolder.Guid;
                    snapMapManager.OnCreateNewImageLayer(layer);

                    // all other XPS annotations are painted over the snap map, so the snap map shouldn't be made annotation
                    layer.PaintOverChildren = true;

                    // OnCreateNewImageLayer has just called GetOrCreateParameters on the same
                    // cache for this layer.
                    var snapMapDataParameters = snapMapParametersCache.GetOrCreateParameters(layer);
                    snapMapDataParameters.Technique = Read<string>("Technique", xmlNode, context, string.Empty);
                    // Assigning Images replaces the whole list, so importing again does not add to
                    // the channels already there.
                    snapMapDataParameters.Images = ImportImages(xmlNode, context, layer, snapMapGuid);

                    // File and folder failures are caught inside this call, so they do not stop
                    // success from being set.
                    ImportAdditionalData(xmlNode, context, layer, snapMapGuid, snapMapDataParameters);

                    success = true;
                }
                catch (Exception ex)
                {
                    Log.Error(string.Format("Exception while trying to create measurement point {0}", snapMapGuid), ex);
                }
            }));

            // success is assigned inside the action and read only after Invoke returns.
            return success;
        }

        private List<SnapMapImage> ImportImages(XmlNode measurementNode, IZenvetoDataReaderContext context, IImageLayer layer, Guid snapMapGuid)
        {
            List<SnapMapImage> result = new List<SnapMapImage>();

            var snapMapNodes = measurementNode.SelectNodes("SnapMap");
            // A snap map with no SnapMap children is logged as a warning and gets an empty image
            // list rather than failing.
            if (snapMapNodes == null || snapMapNodes.Count == 0)
            {
                Log.Warning(string.Format("Missing nodes 'SnapMap' in measurement snap map {0}", snapMapGuid));
                return result;
            }
            foreach (XmlNode snapMapNode in snapMapNodes)
            {
                try
                {
                    Guid channelGuid = Read<Guid>("Channel", snapMapNode, context);

                    // The channel guid from the file is replaced by its translated guid. If the
                    // read or the lookup throws, only that channel is logged and skipped, so the
                    // result can be shorter than the node list.
                    SnapMapImage snapMapImage = new SnapMapImage(context.GuidTranslationTable[channelGuid]);

                    result.Add(snapMapImage);
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to import channel for snap map {0}", snapMapGuid), e);
                }
            }

            return result;
        }

        /// <summary>
        /// Resolves relativePath against baseDirectory, throws if the result lies outside that
        /// directory, and otherwise returns the Path.Combine result. Example: base D:\proj with
        /// data\a.vgp gives D:\proj\data\a.vgp and passes, but ..\b.vgp resolves to D:\b.vgp and
        /// throws. An absolute relativePath is checked the same way, because Path.Combine returns
        /// it unchanged.
        /// </summary>
        private static string CombineWithinDirectory(string baseDirectory, string relativePath)
        {
            string combined = Path.Combine(baseDirectory, relativePath);
            // An empty base means the current directory. Trailing separators are trimmed so that
            // D:\proj\ and D:\proj compare equal.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? Directory.GetCurrentDirectory() : baseDirectory)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string fullPath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? Path.Combine(basePath, relativePath) : combined)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // Appending the separator stops a sibling such as D:\proj2 from passing as inside
            // D:\proj. The comparison ignores case, and a path equal to the base itself is
            // allowed.
            if (!string.Equals(fullPath, basePath, StringComparison.OrdinalIgnoreCase) &&
                !fullPath.StartsWith(basePath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception(string.Format("Path {0} is outside of directory {1}", relativePath, basePath));
            }
            // The unresolved combination is returned. With an empty base this is just
            // relativePath, which file access then resolves against the current directory.
            return combined;
        }

        /// <summary>
        /// Copies the optional VGP file and data folder named in the element into project storage
        /// for the layer, and records the project paths returned. Each one is tried and logged
        /// separately, so a bad VGP path does not stop the data folder import.
        /// </summary>
        void ImportAdditionalData(XmlNode measurementNode, IZenvetoDataReaderContext context, IImageLayer layer, Guid snapMapGuid, SnapMapParameters snapMapDataParameters)
        {
            IDataStoreResult res;

            // A null default marks the entry as missing, and blank values are skipped the same way
            // as missing ones.
            string vgpFilePath = Read<string>("VGP", measurementNode, context, null);
            if (!string.IsNullOrWhiteSpace(vgpFilePath))
            {
                try
                {
                    string vgpLocalPath = CombineWithinDirectory(context.CurrentDirectory, vgpFilePath);
                    // The parameters keep the path inside the project returned by the storage
                    // service, not the local source path.
                    res = dataStorageService.StoreFileForLayer(vgpLocalPath, layer.Guid, null, true);
                    snapMapDataParameters.VgpPathInProject = res.PathInProject;
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to import VGP file {0} for snap map {1}", vgpFilePath, snapMapGuid), e);
                }
            }

            string dataFolderPath = Read<string>("DATA", measurementNode, context, null);
            if (!string.IsNullOrWhiteSpace(dataFolderPath))
            {
                try
                {
                    string dataFolderLocalPath = CombineWithinDirectory(context.CurrentDirectory, dataFolderPath);
                    res = dataStorageService.StoreFolderForLayer(dataFolderLocalPath, layer.Guid, null);
                    snapMapDataParameters.DataPathInProject = res.PathInProject;
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to import data folder {0} for snap map {1}", dataFolderPath, snapMapGuid), e);
                }
            }
        }
    }
}
