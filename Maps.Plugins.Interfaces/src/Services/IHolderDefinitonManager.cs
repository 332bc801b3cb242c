using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Manager to load, save and delete holder definitions from and to storage
    /// </summary>
    public interface IHolderDefinitonManager
    {
        /// <summary>
        /// Load holder definition for the current project from storage
        /// </summary>
        /// <param name="projectPath"></param>
        /// <param name="holderInfo"></param>
        /// <returns>Returns current project's holder definition. Null if holder definition did not exist.</returns>
        IHolderDefinition LoadPluginHolderDefinition(string projectPath, IHolderInfo holderInfo);

        /// <summary>
        /// Load holder definition for the current project from storage
        /// </summary>
        /// <param name="projectPath"></param>
        /// <param name="holderInfo"></param>
        /// <param name="pluginGuid"></param>
        /// <returns>Return holder definition for the current project and plugin. Null if holder definition did not exist.</returns>
        IHolderDefinition LoadPluginHolderDefinition(string projectPath, IHolderInfo holderInfo, Guid pluginGuid);

        /// <summary>
        /// Save holder definitions in project folder
        /// </summary>
        /// <param name="holderInfo"></param>
        /// <param name="projectPath"></param>
        void SavePluginHolderDefinitions(IHolderInfo holderInfo, string projectPath);

        /// <summary>
        /// Save holder definition in project folder for given plugin
        /// </summary>
        /// <param name="projectPath"></param>
        /// <param name="holderInfo"></param>
        /// <param name="pluginHolderProvider"></param>
        /// <param name="pluginHolderDefinition"></param>
        void SavePluginHolderDefinition(string projectPath, IHolderInfo holderInfo,
            IHolderProvider pluginHolderProvider, IHolderDefinition pluginHolderDefinition);

        /// <summary>
        /// Delete holder definition for current project holder for all plugins
        /// </summary>
        /// <param name="projectPath"></param>
        void DeleteProjectHolderContent(string projectPath);

        /// <summary>
        /// Method to retrieve holder definition file names, for testing
        /// </summary>
        /// <returns></returns>
        IList<string> GetHolderDefinitionFiles();

        # region local calibration

        /// <summary>
        /// Load holder local calibration for current stage and current optical system from system storage
        /// </summary>
        /// <param name="holderInfo"></param>
        /// <returns></returns>
        IHolderDefinition LoadPluginLocalCalibration(IHolderInfo holderInfo);

        /// <summary>
        /// Load holder local calibration for current stage and given optical system from system storage
        /// </summary>
        /// <param name="holderInfo"></param>
        /// <param name="pluginGuid"></param>
        /// <returns></returns>
        IHolderDefinition LoadPluginLocalCalibration(IHolderInfo holderInfo, Guid pluginGuid);

        /// <summary>
        /// Persist the local calibration for the given optical system and current stage
        /// </summary>
        /// <param name="holderInfo"></param>
        /// <param name="pluginHolderDefinition"></param>
        void SavePluginLocalCalibration(IHolderInfo holderInfo, IHolderDefinition pluginHolderDefinition);

        /// <summary>
        /// Persist the local calibration for the given optical system and current stage
        /// </summary>
        /// <param name="holderInfo"></param>
        /// <param name="pluginHolderDefinition"></param>
        /// <param name="pluginGuid"></param>
        void SavePluginLocalCalibration(IHolderInfo holderInfo, IHolderDefinition pluginHolderDefinition, Guid pluginGuid);

        /// <summary>
        /// Delete local calibration for current stage from system storage
        /// </summary>
        /// <param name="holderInfo"></param>
        void DeletePluginLocalCalibration(IHolderInfo holderInfo);

        # endregion

        # region surface alignment

        /// <summary>
        /// Saves the surface alignment offset transformation as to be stored in the metadata.
        /// </summary>
        /// <param name="holderInfo"></param>
        /// <param name="offsetMatrix">Surface alignment offset transform relative to the StageAffineTransformation</param>
        

        void SaveLocalOffset(IHolderInfo holderInfo, Matrix offsetMatrix);

        /// <summary>
        /// Loads the surface alignment offset transformation if existing
        /// </summary>
        /// <param name="holderInfo"></param>
        /// <returns>Surface alignment offset transform relative to the StageAffineTransformation</returns>

        Matrix? LoadLocalOffset(IHolderInfo holderInfo);

        /// <summary>
        /// Removes the stored surface alignment offset; LoadLocalOffset then returns null.
        /// </summary>
        void DeleteLocalOffset(IHolderInfo holderInfo);
        # endregion
    }
}
