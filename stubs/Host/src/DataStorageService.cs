// Stand-in for the Maps host application's data storage service (not in this tree): copies files
// and folders into the current project's folder, under Layers/<layer guid>/ for a layer's data and
// Plugins/<plug-in guid>/ for a plug-in's, and reports the path in the project.
using System;
using System.IO;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Host
{
    public class DataStorageService : IDataStorageService
    {
        private readonly Func<string> projectFolder;
        private readonly Func<Guid, ILayer> findLayer;

        public DataStorageService(Func<string> projectFolder, Func<Guid, ILayer> findLayer = null)
        {
            this.projectFolder = projectFolder;
            this.findLayer = findLayer;
        }

        public event EventHandler<EventArgs<IDataStoreResult>> DataStored;

        public IDataStoreResult StoreFile(string sourceFilePath, IPluginDescriptor pluginDescriptor = null, bool overWrite = false)
        {
            return Store(sourceFilePath, Path.Combine("Plugins", (pluginDescriptor?.PluginGuid ?? Guid.Empty).ToString()), null, pluginDescriptor, overWrite, false);
        }

        public IDataStoreResult StoreFileForLayer(string sourceFilePath, Guid layerGuid, IPluginDescriptor pluginDescriptor = null, bool overWrite = false)
        {
            return Store(sourceFilePath, Path.Combine("Layers", layerGuid.ToString()), layerGuid, pluginDescriptor, overWrite, false);
        }

        public IDataStoreResult StoreFolderForLayer(string sourceFolderPath, Guid layerGuid, IPluginDescriptor pluginDescriptor = null)
        {
            return Store(sourceFolderPath, Path.Combine("Layers", layerGuid.ToString()), layerGuid, pluginDescriptor, true, true);
        }

        public bool DeleteFileFromLayer(Guid layerGuid, string pathInProject)
        {
            string fullPath = Path.Combine(projectFolder(), pathInProject);
            if (!File.Exists(fullPath))
            {
                return false;
            }
            File.Delete(fullPath);
            return true;
        }

        /// <summary>
        /// The stand-in keeps no metadata file: a file stored for the layer counts as known.
        /// </summary>
        public bool FileExistsInMetadata(string path, Guid layerGuid)
        {
            return path.StartsWith(Path.Combine("Layers", layerGuid.ToString())) && File.Exists(Path.Combine(projectFolder(), path));
        }

        private IDataStoreResult Store(string source, string folderInProject, Guid? layerGuid, IPluginDescriptor pluginDescriptor, bool overWrite, bool isFolder)
        {
            string pathInProject = Path.Combine(folderInProject, Path.GetFileName(source.TrimEnd(Path.DirectorySeparatorChar)));
            string fullPath = Path.Combine(projectFolder(), pathInProject);
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            if (isFolder)
            {
                CopyFolder(source, fullPath);
            }
            else
            {
                File.Copy(source, fullPath, overWrite);
            }
            var result = new DataStoreResult(fullPath, pathInProject, layerGuid.HasValue ? findLayer?.Invoke(layerGuid.Value) : null, pluginDescriptor);
            DataStored?.Invoke(this, new EventArgs<IDataStoreResult>(result));
            return result;
        }

        private static void CopyFolder(string source, string target)
        {
            if (!Directory.Exists(source))
            {
                throw new DirectoryNotFoundException("Folder not found: " + source);
            }
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            foreach (var folder in Directory.GetDirectories(source))
            {
                CopyFolder(folder, Path.Combine(target, Path.GetFileName(folder)));
            }
        }

        private class DataStoreResult : IDataStoreResult
        {
            public DataStoreResult(string fullPath, string pathInProject, ILayer layer, IPluginDescriptor pluginDescriptor)
            {
                FullPath = fullPath;
                PathInProject = pathInProject;
                Layer = layer;
                PluginDescriptor = pluginDescriptor;
            }

            public string FullPath { get; }

            public string PathInProject { get; }

            public ILayer Layer { get; }

            public IPluginDescriptor PluginDescriptor { get; }
        }
    }
}
