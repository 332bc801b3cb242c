/*
 * Imports an XPS MeasurementLineScan element into an existing annotation layer. The element's Guid
 * is mapped through the context's GuidTranslationTable to a layer Guid. The layer is tagged with
 * the plugin Guid and given LineScanParameters, which then receive the technique, spectra,
 * profiles and stored copies of the peak table, VGP file and data folder. The work runs inside a
 * dispatcher Invoke, and each referenced path must resolve inside the context's current directory.
 * A failed spectrum, profile or extra file is logged and skipped; an earlier failure makes the
 * read return false.
 */
using System;
using System.IO;
using System.Xml;
using Maps.Common.Services;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;
using Maps.Plugins.Services.Layers.DataCache;

namespace MapsPlugin.XPS.Manager
{
    public class LineScanReader : ZenvetoDataReaderBase
    {
        private const string xpsNamespace = "http://www.thermofisher.com/schemas/xps";
        private LineScanManager dataLayerManager;
        private ILayerDataCache<LineScanParameters> dataParametersCache;
        /// <summary>
        /// Shared by spectra and profiles, kept across every read on this instance, and incremented
        /// for each node, named or not. Example: a spectrum named A uses 0, an unnamed spectrum
        /// then becomes Spectrum_1, and an unnamed profile after it becomes Profile_2.
        /// </summary>
        private int unnamedCounter;

        private IDispatcherService dispatcherService => MapsServices.GetService<IDispatcherService>();
        private ILayersManagerService layersManagerService => MapsServices.GetService<ILayersManagerService>();
        private IDialogService dialogService => MapsServices.GetService<IDialogService>();
        private IDataStorageService dataStorageService => MapsServices.GetService<IDataStorageService>();

        public LineScanReader(LineScanManager dataLayerManager, ILayerDataCache<LineScanParameters> dataParametersCache)
        {
            this.dataLayerManager = dataLayerManager;
            this.dataParametersCache = dataParametersCache;
        }

        /// <summary>
        /// Resolves relativePath against baseDirectory, or against the working directory when that
        /// is null or empty, and throws IOException unless the result lies inside it. Example: base
        /// C:\proj and ..\x.txt give C:\x.txt, which lacks the prefix C:\proj\ and is refused. A
        /// rooted relativePath replaces the base in Path.Combine and is checked the same way.
        /// </summary>
        private static string CombineWithinDirectory(string baseDirectory, string relativePath)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
            string fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath));
            // Adding the separator keeps a sibling such as C:\proj2\a from matching base C:\proj.
            // It also means the base directory itself, for example relativePath ".", is refused.
            string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString())
                ? basePath
                : basePath + Path.DirectorySeparatorChar;
            // The comparison is ordinal and ignores case, so C:\Proj and c:\proj count as the same
            // prefix.
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException(string.Format("Path {0} lies outside of the project directory", relativePath));
            }
            return fullPath;
        }

        public override bool TryRead(XmlNode xmlNode, IZenvetoDataReaderContext context)
        {
            // Any other element returns false at once, with nothing read or changed.
            if (xmlNode.NamespaceURI != xpsNamespace || xmlNode.LocalName != "MeasurementLineScan")
                return false;

            Guid lineScanGuid = Guid.Empty;
            bool success = false;
            // The action writes the captured lineScanGuid and success. Success is read right after
            // Invoke, so the result reflects the import only if Invoke waits for the action to
            // finish.
            dispatcherService.Invoke(new Action(() =>
            {
                try
                {
                    lineScanGuid = this.Read<Guid>("Guid", xmlNode, context);

                    // Checked first so a missing mapping gives a clear message instead of the
                    // indexer's exception.
                    if (!context.GuidTranslationTable.ContainsKey(lineScanGuid))
                    {
                        throw new Exception("Cannot find layer for line scan " + lineScanGuid);
                    }

                    var layerGuid = context.GuidTranslationTable[lineScanGuid];
                    // The as cast gives null when the layer is missing or is not an annotation
                    // layer; the next line then throws, and the catch reports failure.
                    var layer = this.layersManagerService.FindLayer(layerGuid) as IAnnotationLayer;
                    layer.PluginGuid = PluginGuidHolder.Guid;

                    // Sets up parameters as for a new layer; the next call then fetches the entry
                    // from the cache.
                    dataLayerManager.OnCreateNewAnnotationLayer(layer);
                    var xpsLayerParameters = dataParametersCache.GetOrCreateParameters(layer);

                    // An absent Technique becomes an empty string.
                    xpsLayerParameters.Technique = this.Read<string>("Technique", xmlNode, context, string.Empty);
                    // Assignment replaces any lists the cached parameters held before, so a
                    // repeated import does not append.
                    xpsLayerParameters.Spectra = ImportSpectra(xmlNode, context, layerGuid, lineScanGuid);
                    xpsLayerParameters.Profiles = ImportProfiles(xmlNode, context, layerGuid, lineScanGuid);
                    // Errors inside are logged per file and not rethrown, so success is set even
                    // when some files failed.
                    ImportAdditionalData(xmlNode, context, layerGuid, lineScanGuid, xpsLayerParameters);
                    success = true;
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Exception while trying to create measurement line scan {0}", lineScanGuid), e);
                }
            }));

            return success;
        }

        private System.Collections.Generic.List<XpsSpectrum> ImportSpectra(XmlNode lineScanNode, IZenvetoDataReaderContext context, Guid layerGuid, Guid lineScanGuid)
        {
            var spectra = new System.Collections.Generic.List<XpsSpectrum>();

            var spectrumNodes = lineScanNode.SelectNodes("Spectrum");
            // Having no spectra only produces a warning; an empty list is returned and the line
            // scan still imports.
            if (spectrumNodes == null || spectrumNodes.Count == 0)
            {
                Log.Warning(string.Format("Missing nodes 'Spectrum' in measurement line scan {0}", lineScanGuid));
                return spectra;
            }

            // Each name is read before the per-item try, so an exception while reading it reaches
            // TryRead's catch and fails the whole line scan.
            foreach (XmlNode spectrumNode in spectrumNodes)
            {
                // If a spectrum does not have a name we give it 'Spectrum_0', 'Spectrum_1', ... and so on.
                // This is so that other parts of the data don't have a pointer to a nonexistent spectrum.
                var name = this.Read<string>("Name", spectrumNode, context, "Spectrum_" + unnamedCounter++);
                try
                {
                    string xpsImagePathInProject = null;
                    // A whitespace-only path is kept as read and is neither resolved nor stored.
                    if (this.TryRead<string>("ImagePath", spectrumNode, context, ref xpsImagePathInProject))
                    {
                        if (!string.IsNullOrWhiteSpace(xpsImagePathInProject))
                        {
                            string xpsImageAbsolutePath = CombineWithinDirectory(context.CurrentDirectory, xpsImagePathInProject);
                            // The copied file's project path replaces the source path. A refused
                            // path or a failed copy throws, and the catch below drops just this
                            // spectrum.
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
                    Log.Error(string.Format("Failed to import spectrum {0} for line scan {1}",
                        name, lineScanGuid), e);
                }
            }

            return spectra;
        }

        private System.Collections.Generic.List<LineScanProfile> ImportProfiles(XmlNode lineScanNode, IZenvetoDataReaderContext context, Guid layerGuid, Guid lineScanGuid)
        {
            var profiles = new System.Collections.Generic.List<LineScanProfile>();
            // Unlike spectra, missing profiles produce no warning; the result is just an empty
            // list.
            var profileNodes = lineScanNode.SelectNodes("Profile");

            // profileNodes can be null, if XSL does not define any profiles for the lineScanNode
            if (profileNodes != null)
            {
                foreach (XmlNode profileNode in profileNodes)
                {
                    // If a profile does not have a name we give it 'Profile_0', 'Profile_1', ... and so on.
                    // This is so that other parts of the data don't have a pointer to a nonexistent profile.
                    var name = this.Read<string>("Name", profileNode, context, "Profile_" + unnamedCounter++);
                    try
                    {
                        string xpsImagePathInProject = null;
                        if (this.TryRead<string>("ImagePath", profileNode, context, ref xpsImagePathInProject))
                        {
                            if (!string.IsNullOrWhiteSpace(xpsImagePathInProject))
                            {
                                // Resolved and copied as for spectra; an exception here drops only
                                // this profile.
                                string xpsImageAbsolutePath = CombineWithinDirectory(context.CurrentDirectory, xpsImagePathInProject);
                                xpsImagePathInProject = this.dataStorageService.StoreFileForLayer(xpsImageAbsolutePath, layerGuid,
                                    null /* No plugin */, true /* must copy file */).PathInProject;
                            }
                        }

                        string xpsChartPathInProject = null;
                        if (this.TryRead<string>("ChartPath", profileNode, context, ref xpsChartPathInProject))
                        {
                            if (!string.IsNullOrWhiteSpace(xpsChartPathInProject))
                            {
                                string xpsChartAbsolutePath = CombineWithinDirectory(context.CurrentDirectory, xpsChartPathInProject);
                                xpsChartPathInProject = this.dataStorageService.StoreFileForLayer(xpsChartAbsolutePath, layerGuid,
                                    null /* No plugin */, true /* must copy file */).PathInProject;
                            }
                        }

                        var profile = new LineScanProfile(name)
                        {
                            ImagePathInProject = xpsImagePathInProject,
                            ChartPathInProject = xpsChartPathInProject
                        };

                        profiles.Add(profile);
                    }
                    catch (Exception e)
                    {
                        Log.Error(string.Format("Failed to import profile {0} for line scan {1}",
                            name, lineScanGuid), e);
                    }
                }
            }

            return profiles;
        }

        /// <summary>
        /// Handles the optional Peaks, VGP and DATA entries independently. Each failure is logged
        /// and leaves its property as it was, so one bad file does not stop the others.
        /// </summary>
        private void ImportAdditionalData(XmlNode lineScanNode, IZenvetoDataReaderContext context, Guid layerGuid,
            Guid lineScanGuid, LineScanParameters lineScanParameters)
        {
            IDataStoreResult storeResult;

            // Import Peaks
            string xpsPeaksFilePath = this.Read<string>("Peaks", lineScanNode, context, null);
            if (!string.IsNullOrWhiteSpace(xpsPeaksFilePath))
            {
                try
                {
                    string xpsPeaksAbsolutePath = CombineWithinDirectory(context.CurrentDirectory, xpsPeaksFilePath);
                    // The copy lands in the layer's storage, and its project path, not the source
                    // path, is kept.
                    storeResult = this.dataStorageService.StoreFileForLayer(xpsPeaksAbsolutePath, layerGuid,
                        null /* No plugin */, true /* must copy file */);

                    lineScanParameters.PeaksPathInProject = storeResult.PathInProject;
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to import peak table {0} for line scan {1}",
                        xpsPeaksFilePath, lineScanGuid), e);
                }
            }

            // Import VGP
            string xpsVgpFilePath = this.Read<string>("VGP", lineScanNode, context, null);
            if (!string.IsNullOrWhiteSpace(xpsVgpFilePath))
            {
                try
                {
                    string xpsVgpAbsolutePath = CombineWithinDirectory(context.CurrentDirectory, xpsVgpFilePath);
                    storeResult = this.dataStorageService.StoreFileForLayer(xpsVgpAbsolutePath, layerGuid,
                        null /* No plugin */, true /* must copy file */);

                    lineScanParameters.VgpPathInProject = storeResult.PathInProject;
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to import VGP file {0} for line scan {1}",
                        xpsVgpFilePath, lineScanGuid), e);
                }
            }

            // Import DATA folder
            string xpsDataFolderPath = this.Read<string>("DATA", lineScanNode, context, null);
            if (!string.IsNullOrWhiteSpace(xpsDataFolderPath))
            {
                try
                {
                    string xpsDataAbsolutePath = CombineWithinDirectory(context.CurrentDirectory, xpsDataFolderPath);
                    // DATA names a folder, so the whole folder is stored rather than one file.
                    storeResult = this.dataStorageService.StoreFolderForLayer(xpsDataAbsolutePath, layerGuid, /*plugin*/null);

                    lineScanParameters.DataPathInProject = storeResult.PathInProject;
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to import data folder {0} for line scan {1}",
                        xpsDataFolderPath, lineScanGuid), e);
                }
            }
        }
    }
}
