/*
 * Loads and saves holder definitions for a holder, through either a project definition file path
 * or a stream. It also lists the definition files this provider uses. Two helpers build the plugin
 * offset and calibration file paths for a holder from a calibration folder.
 */
using System.Collections.Generic;
using System.IO;
using Maps.Common;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugins.Interfaces
{
    public interface IHolderProvider: IPluginDescriptor
    {
        IHolderDefinition GetHolderDefinition(IHolderInfo holder, string projectHolderDefinitionPath);

        IHolderDefinition GetHolderDefinition(IHolderInfo holder, Stream localStoredDefinitionStream);

        /// <summary>
        /// The only save overload that takes no definition, just the holder and the project path.
        /// </summary>
        void SaveHolderDefinition(IHolderInfo holder, string projectHolderDefinitionPath);

        void SaveHolderDefinition(IHolderInfo holder, IHolderDefinition holderDefinition, string projectHolderDefinitionPath);

        /// <summary>
        /// Stream form of the save, matching the stream overload of GetHolderDefinition.
        /// </summary>
        void SaveHolderDefinition(IHolderInfo holder, IHolderDefinition holderDefinition, Stream localStoredDefinitionStream);

        /// <summary>
        /// Gets the file name for the holder definitions for this holder provider
        /// </summary>
        /// <returns></returns>
        IList<string> GetHolderDefinitionFiles();

        string DeterminePluginOffsetFilePath(string calibrationFolderPath, IHolderInfo holderInfo);

        string DeterminePluginCalibrationFilePath(string calibrationFolderPath, IHolderInfo holderInfo);
    }
}
