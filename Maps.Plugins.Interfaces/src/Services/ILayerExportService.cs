using System;
using System.Collections.Generic;
using System.Threading;

using Maps.Plugins.Interfaces.DataStructures;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// This service provides methods to export layers.
    /// </summary>
    public interface ILayerExportService
    {
        /// <summary>
        /// Export the given layers, with their subelements, to a given project. If one or more layers with the same displayname exist, the new ones
        /// are renamed by appending a sequence number enclosed in parentheses.
        /// </summary>
        /// <param name="projectToExportTo">The project that the layers are being exported to</param>
        /// <param name="layersToExport">The layers to export.</param>
        /// <param name="updateProgressAction">Optional action to update the user interface. Must not be executed on the UI thread.</param>
        /// <param name="updateDescriptionAction">Optional action to update the user interface about the current step. Must not be executed on the UI thread.</param>
        /// <param name="cancellation"></param>
        /// <returns>ExportLayersResult</returns>
        ExportLayersResult ExportLayersToProject(IProject projectToExportTo, List<ILayer> layersToExport, Action<double> updateProgressAction, Action<string> updateDescriptionAction, CancellationToken cancellation);

        /// <summary>
        /// Export the given layers as root layer to a new project with the given name. Heavy IO involved, so it runs asynchronously. 
        /// </summary>
        /// <param name="projectName">The layers will be exported to this new project.</param>
        /// <param name="projectLocation">The base directory where the new project should be created.</param>
        /// <param name="layersToExport">The layers to export.</param>
        /// <param name="updateProgressAction">Optional action to update the user interface. Must not be executed on the UI thread.</param>
        /// <param name="updateDescriptionAction">Optional action to update the user interface about the current step. Must not be executed on the UI thread.</param>
        /// <param name="cancellation"></param>
        /// <param name="addToProjectHistory">Optional parameter to indicate whether a new project should be added to the project history. True by default.</param>
        /// <returns>ExportLayersResult</returns>
        /// <returns>True if all layers were successfully exported. Returns false when not all layers where exported (for example when a canceled event was raised)</returns>
        ExportLayersResult ExportLayersToNewProject(string projectName, string projectLocation, List<ILayer> layersToExport, Action<double> updateProgressAction, Action<string> updateDescriptionAction, CancellationToken cancellation, bool addToProjectHistory = true);
    }
}
