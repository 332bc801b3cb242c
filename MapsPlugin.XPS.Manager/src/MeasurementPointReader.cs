/*
 * Imports an XPS MeasurementPoint element into an existing annotation layer. Its Guid is mapped
 * through the context's GuidTranslationTable to a layer Guid. The layer is tagged with the plugin
 * Guid and set up through XpsDataLayerManager and the XpsDataParameters cache. Those parameters
 * then receive the technique, spectra and stored copies of the peak table, VGP file and data
 * folder. The work runs inside a dispatcher Invoke, and every referenced path must resolve inside
 * the context's current directory. Per-item failures are logged and skipped; an earlier failure
 * makes the read return false.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Maps.Common.Services;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;
using Maps.Plugins.Services.Layers.DataCache;

namespace MapsPlugin.XPS.Manager
{
    public class MeasurementPointReader : ZenvetoDataReaderBase
    {
        private const string xpsNamespace = "http://www.thermofisher.com/schemas/xps";
        private XpsDataLayerManager dataLayerManager;
        private ILayerDataCache<XpsDataParameters> xpsDataParametersCache;
        /// <summary>
        /// Counts every spectrum node read by this instance, named or not, across all measurement
        /// points. For example, unnamed spectra in the third and fourth nodes read become
        /// Spectrum_2 and Spectrum_3.
        /// </summary>
        private int unnamedCounter;

        private IDispatcherService dispatcherService => MapsServices.GetService<IDispatcherService>();
        private ILayersManagerService layersManagerService => MapsServices.GetService<ILayersManagerService>();
        private IDialogService dialogService => MapsServices.GetService<IDialogService>();
        private IDataStorageService dataStorageService => MapsServices.GetService<IDataStorageService>();

        public MeasurementPointReader(XpsDataLayerManager dataLayerManager, ILayerDataCache<XpsDataParameters> xpsDataParametersCache)
        {
            this.dataLayerManager = dataLayerManager;
            this.xpsDataParametersCache = xpsDataParametersCache;
        }

        /// <summary>
        /// Throws IOException for a path that resolves outside baseDirectory, or outside the
        /// working directory when that is null or empty. Example: base D:\data with sub\a.png gives
        /// D:\data\sub\a.png and passes, while ..\..\a.png gives D:\a.png and is refused.
        /// </summary>
        private static string CombineWithinDirectory(string baseDirectory, string relativePath)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
            string fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath));
            // The trailing separator stops D:\data2 from passing as inside D:\data.
            string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString())
                ? basePath
                : basePath + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException(string.Format("Path {0} lies outside of the project directory", relativePath));
            }
            return fullPath;
        }

        public override bool TryRead(XmlNode xmlNode, IZenvetoDataReaderContext context)
        {
            // Elements of any other name or namespace return false untouched.
            if (xmlNode.NamespaceURI != xpsNamespace || xmlNode.LocalName != "MeasurementPoint")
                return false;

            Guid measurementPointGuid = Guid.Empty;
            bool success = false;
            // The lambda sets the captured measurementPointGuid and success, and success is read
            // right after Invoke. The returned value is meaningful only if Invoke runs the action
            // to completion before returning.
            dispatcherService.Invoke(new Action(() =>
            {
                try
                {
                    measurementPointGuid = this.Read<Guid>("Guid", xmlNode, context);
                    
                    // A Guid missing from the table fails the point with a message naming it.
                    if (!context.GuidTranslationTable.ContainsKey(measurementPointGuid))
                    {
                        throw new Exception("Cannot find layer for measurement point " + measurementPointGuid);
                    }

                    var layerGuid = context.GuidTranslationTable[measurementPointGuid];
                    // Null when no layer matches or the layer is not an annotation layer; setting
                    // PluginGuid then throws and the point fails.
                    var layer = this.layersManagerService.FindLayer(layerGuid) as IAnnotationLayer;
                    layer.PluginGuid = PluginGuidHolder.Guid;

                    // Runs the manager's new-layer setup before the parameters are fetched from
                    // the cache.
                    dataLayerManager.OnCreateNewAnnotationLayer(layer);
                    var xpsLayerParameters = xpsDataParametersCache.GetOrCreateParameters(layer);

                    xpsLayerParameters.Technique = this.Read<string>("Technique", xmlNode, context, string.Empty);
                    // Replaces the spectra list outright; nothing from an earlier list is kept.
                    xpsLayerParameters.Spectra = ImportSpectra(xmlNode, context, layerGuid, measurementPointGuid);
                    // Failures inside are logged per file and not rethrown, so success is still
                    // set.
                    ImportAdditionalData(xmlNode, context, layerGuid, measurementPointGuid, xpsLayerParameters);
                    success = true;
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Exception while trying to create measurement point {0}", measurementPointGuid), e);
                }
            }));

            return success;
        }

        private System.Collections.Generic.List<XpsSpectrum> ImportSpectra(XmlNode measurementPointNode, IZenvetoDataReaderContext context, Guid layerGuid,
            Guid measurementPointGuid)
        {
            var spectra = new System.Collections.Generic.List<XpsSpectrum>();

            var spectrumNodes = measurementPointNode.SelectNodes("Spectrum");
            // Without spectra only a warning is logged; the point still imports, with an empty
            // list.
            if (spectrumNodes == null || spectrumNodes.Count == 0)
            {
                Log.Warning(string.Format("Missing nodes 'Spectrum' in measurement point {0}.", measurementPointGuid));
                return spectra;
            }

            // The name is read outside the per-item try, so an exception there fails the whole
            // measurement point instead of one spectrum.
            foreach (XmlNode spectrumNode in spectrumNodes)
            {
                // If a spectrum does not have a name we give it 'Spectrum_0', 'Spectrum_1', ... and so on.
                // This is so that other parts of the data don't have a pointer to a nonexistent spectrum.
                var name = this.Read<string>("Name", spectrumNode, context, "Spectrum_" + unnamedCounter++);
                try
                {
                    string xpsImagePathInProject = null;
                    // The path is stored only when present and not whitespace; a whitespace-only
                    // value is kept as read.
                    if (this.TryRead<string>("ImagePath", spectrumNode, context, ref xpsImagePathInProject))
                    {
                        if (!string.IsNullOrWhiteSpace(xpsImagePathInProject))
                        {
                            string xpsImageAbsolutePath = CombineWithinDirectory(context.CurrentDirectory, xpsImagePathInProject);
                            // The PathInProject of the copy replaces the source path. If resolving
                            // or copying throws, only this spectrum is dropped.
                            xpsImagePathInProject = this.dataStorageService.StoreFileForLayer(xpsImageAbsolutePath, layerGuid,
                                null /* No plugin */, true /* must copy file */).PathInProject;
                        }
                    }

                    string xpsChartPathInProject = null;
                    if (this.TryRead<string>("ChartPath", spectrumNode, context, ref xpsChartPathInProject))
                    {
                        if (!string.IsNullOrWhiteSpace(xpsChartPathInProject))
                        {
                            string xpsChartAbsolutePath = CombineWithinDirectory(context.CurrentDirectory, xpsChartPathInProject);
                            xpsChartPathInProject = this.dataStorageService.StoreFileForLayer(xpsChartAbsolutePath, layerGuid,
                                null /* No plugin */, true /* must copy file */).PathInProject;
                        }
                    }

                    var spectrum = new XpsSpectrum(name)
                    {
                        ImagePathInProject = xpsImagePathInProject,
                        ChartPathInProject = xpsChartPathInProject
                    };

                    spectra.Add(spectrum);
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to import spectrum {0} for measurement point {1}",
                        name, measurementPointGuid), e);
                }
            }

            return spectra;
        }
        
        /// <summary>
        /// Peaks, VGP and DATA are each optional and imported in their own try. A failure leaves
        /// only that property unchanged, and the rest still run.
        /// </summary>
        private void ImportAdditionalData(XmlNode measurementPointNode, IZenvetoDataReaderContext context, Guid layerGuid,
            Guid measurementPointGuid, XpsDataParameters xpsDataParameters)
        {
            IDataStoreResult storeResult;

            // Import Peaks
            string xpsPeaksFilePath = this.Read<string>("Peaks", measurementPointNode, context, null);
            if (!string.IsNullOrWhiteSpace(xpsPeaksFilePath))
            {
                try
                {
                    string xpsPeaksAbsolutePath = CombineWithinDirectory(context.CurrentDirectory, xpsPeaksFilePath);
                    // Copies the file into the layer's storage and keeps the project path of the
                    // copy.
                    storeResult = this.dataStorageService.StoreFileForLayer(xpsPeaksAbsolutePath, layerGuid,
                        null /* No plugin */, true /* must copy file */);

                    xpsDataParameters.PeaksPathInProject = storeResult.PathInProject;
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to import peak table {0} for measurement point {1}",
                        xpsPeaksFilePath, measurementPointGuid), e);
                }
            }

            // Import VGP
            string xpsVgpFilePath = this.Read<string>("VGP", measurementPointNode, context, null);
            if (!string.IsNullOrWhiteSpace(xpsVgpFilePath))
            {
                try
                {
                    string xpsVgpAbsolutePath = CombineWithinDirectory(context.CurrentDirectory, xpsVgpFilePath);
                    storeResult = this.dataStorageService.StoreFileForLayer(xpsVgpAbsolutePath, layerGuid,
                        null /* No plugin */, true /* must copy file */);

                    xpsDataParameters.VgpPathInProject = storeResult.PathInProject;
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to import VGP file {0} for measurement point {1}",
                        xpsVgpFilePath, measurementPointGuid), e);
                }
            }

            // Import DATA folder
            string xpsDataFolderPath = this.Read<string>("DATA", measurementPointNode, context, null);
            if (!string.IsNullOrWhiteSpace(xpsDataFolderPath))
            {
                try
                {
                    string xpsDataAbsolutePath = CombineWithinDirectory(context.CurrentDirectory, xpsDataFolderPath);
                    // DATA is a folder and is stored whole, with no copy flag passed.
                    storeResult = this.dataStorageService.StoreFolderForLayer(xpsDataAbsolutePath, layerGuid, /*plugin*/null);

                    xpsDataParameters.DataPathInProject = storeResult.PathInProject;
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to import data folder {0} for measurement point {1}",
                        xpsDataFolderPath, measurementPointGuid), e);
                }
            }
        }
    }
}
