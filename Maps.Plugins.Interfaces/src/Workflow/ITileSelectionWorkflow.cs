/*
 * Workflow that starts tile selection from a tile layer, an autofunction name, a selected-tile
 * list and a Func<string, bool> for checking names.
 */
namespace Maps.Plugins.Interfaces.Workflow
{
    using System;

    public interface ITileSelectionWorkflow : IWorkflow, IWorkflowPrivate
    {
        void StartTileSelection(ITileLayer tileLayer, string autofunctionName, ISelectedTileList selectedTileList, Func<string, bool> validateName);
    }
}
