using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// The configuration provider provides a folder for your plugin for storing settings if you need to store files instead of using 
    /// the persistable object service. Data for different windows instances of the application is automatically organized by the service.
    /// </summary>
    public interface IConfigurationProvider
    {
        /// <summary>
        /// Registers a data owner with the folder its data is stored in
        /// </summary>
        /// <param name="dataOwnerGuid">Guid that uniquely identifies the data owner</param>
        /// <param name="folderName">Name of the folder for the data owner</param>
        void Register(Guid dataOwnerGuid, string folderName);

        /// <summary>
        /// Returns the stored settings of the data owner
        /// </summary>
        T GetSettings<T>(Guid dataOwnerGuid, DataContractResolver resolver = null, IDataContractSurrogate dataContractSurrogate = null);

        /// <summary>
        /// Stores the settings of the data owner
        /// </summary>
        void StoreSettings(Guid dataOwnerGuid, object data);

        /// <summary>
        /// Returns the project data of the data owner
        /// </summary>
        T GetProjectData<T>(Guid dataOwnerGuid, DataContractResolver resolver = null);

        /// <summary>
        /// Overload keyed by a second Guid, so one data owner can keep several separate project
        /// data items.
        /// </summary>
        T GetProjectData<T>(Guid dataOwnerGuid, Guid dataGuid);

        /// <summary>
        /// Stores the project data of the data owner
        /// </summary>
        void StoreProjectData(Guid dataOwnerGuid, object data);

        /// <summary>
        /// Stores one project data item under dataGuid; read it back with the matching
        /// GetProjectData overload.
        /// </summary>
        void StoreProjectData(Guid dataOwnerGuid, Guid dataGuid, object data);

        /// <summary>
        /// Returns the layer data of the data owner
        /// </summary>
        T GetLayerData<T>(Guid dataOwnerGuid, ILayerPluginInfo layerPluginInfo, DataContractResolver dataContractResolver = null);

        /// <summary>
        /// Stores the layer data of the data owner
        /// </summary>
        void StoreLayerData(Guid dataOwnerGuid, ILayerPluginInfo layerPluginInfo, object data);

        /// <summary>
        /// Overload that takes an explicit project path instead of using the current project.
        /// </summary>
        void StoreLayerData(Guid dataOwnerGuid, string projectPath, ILayerPluginInfo layerPluginInfo, object data);

        /// <summary>
        /// Stream-based access to the same settings, project and layer data; the caller owns and
        /// must dispose the returned stream.
        /// </summary>
        Stream GetSettingsStream(Guid dataOwnerGuid);

        Stream GetProjectDataStream(Guid dataOwnerGuid);

        Stream GetLayerDataStream(Guid dataOwnerGuid, ILayerPluginInfo layerPluginInfo);

        /// <summary>
        /// Project-scoped folder for a plugin; the overload with projectPath targets a project
        /// other than the current one.
        /// </summary>
        string GetPluginProjectFolder(Guid pluginGuid);

        string GetPluginProjectFolder(string projectPath, Guid pluginGuid);

        string GetTileLayerDataFolder(ITileLayer layer);

        string GetTileLayerDataFolder(string projectPath, ITileLayer layer);

        string GetImageLayerDataFolder(IImageLayer layer);

        string GetImageLayerDataFolder(string projectPath, IImageLayer layer);

        string GetLayerMetaDataFolder(ILayerPluginInfo layer);

        string GetLayerMetaDataFolder(string projectPath, ILayerPluginInfo layer);

        /// <summary>
        /// The delete methods mirror the store methods and use the same keys, so data is removed
        /// with the Guid it was stored under.
        /// </summary>
        void DeleteSettings(Guid dataOwnerGuid);

        void DeleteProjectData(Guid dataOwnerGuid);

        void DeleteProjectData(Guid dataOwnerGuid, Guid dataGuid);

        void DeleteLayerData(Guid dataOwnerGuid, ILayerPluginInfo layerPluginInfo);

        /// <summary>
        /// Application data locations; LegacyVersionAppDataDirs lists folders of earlier
        /// application versions, for example to migrate settings.
        /// </summary>
        string AppDataDir { get; }

        string AppDataFullPath { get; }

        string CurrentVersionAppDataFullPath { get; }

        IEnumerable<string> LegacyVersionAppDataDirs { get; }

    }

}
