using System;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// This service provides methods to register projectFiles with the current project. The ensures that project IO is working and all project file 
    /// will be etented with the project path of the user. The rescon is, that plugins should never try to access file directly but instead allways
    /// ask the file paths from the various file services like data service , calibratrionService, configurartionService or LayerPluginInfo that handle thereoutines and provides
    /// you the prefilled filepathes.  
    /// </summary>
    public interface IDataStorageService
    {
        /// <summary>
        /// Raised after a file or folder has been stored; the result carries the full path, the
        /// project-relative path and the owning layer.
        /// </summary>
        event EventHandler<Rendario.Applications.Perseus.Base.Types.EventArgs<IDataStoreResult>> DataStored;

        /// <summary>
        /// This method copies a file into a project scoped PluginFolder in the current project.
        /// </summary>
        /// <param name="sourceFilePath">The source file to copy.</param>
        /// <param name="pluginDescriptor">plugin plugin descriptor</param>
        /// <param name="overWrite">whether to overwrite existing result files</param>
        /// <returns>
        /// A store result.
        /// </returns>
        IDataStoreResult StoreFile(string sourceFilePath, IPluginDescriptor pluginDescriptor = null, bool overWrite = false);

        /// <summary>
        /// This method copies a file into a scoped folder for a layer.
        /// </summary>
        /// <param name="sourceFilePath">The source file to copy.</param>
        /// <param name="layerGuid">The layer that the file belongs to.</param>
        /// <param name="pluginDescriptor">plugin plugin descriptor</param>
        /// <param name="overWrite">whether to overwrite existing result files</param>
        /// <returns>
        /// A store result.
        /// </returns>
        IDataStoreResult StoreFileForLayer(string sourceFilePath, Guid layerGuid, IPluginDescriptor pluginDescriptor = null, bool overWrite = false);

        /// <summary>
        /// This method copies a folder inside a scoped folder for a layer. It is up to the caller to prevent overwriting existing folders
        /// </summary>
        /// <param name="sourceFolderPath">The source file to copy.</param>
        /// <param name="layerGuid">The layer that the file belongs to.</param>
        /// <param name="pluginDescriptor">plugin plugin descriptor</param>
        /// <returns>
        /// A store result.
        /// </returns>
        IDataStoreResult StoreFolderForLayer(string sourceFolderPath, Guid layerGuid, IPluginDescriptor pluginDescriptor = null);

        /// <summary>
        /// Deletes a file that belongs to a layer.
        /// </summary>
        /// <param name="layerGuid">The layer that the file belongs to.</param>
        /// <param name="pathInProject">file path, relative to the project root folder</param>
        /// <returns>true if the file was deleted.</returns>
        bool DeleteFileFromLayer(Guid layerGuid, string pathInProject);
        
        /// <summary>
        /// Verify that metadata exists for all layers registered to the project: the metadata exists for the file called path,
        /// or an opened layer metadata  instance exists for the layer with the given id, so the path should be added to the metadata file.
        /// </summary>
        /// <param name="path">file path, relative to the project root folder</param>
        /// <param name="layerGuid">guid of the layer that the file belongs to.</param>
        /// <returns>true if the project is associated with a metadata item for the file.</returns>
        bool FileExistsInMetadata(string path, Guid layerGuid);
    }
}
