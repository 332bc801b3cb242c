/*
 * Exposes a WPF control as this plugin's layer-group editor. CanServe accepts a group only when
 * its plugin GUID matches and the data service returns parameters for it. The GUID test runs
 * first, so the service is never queried for other plugins' groups.
 */
using System;
using System.Windows.Controls;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin;

public class BatchPositionLayerGroupControlPlugin : IGroupLayerEditControl
{
    private readonly ITomographyDataService tomographyDataService;

    public Guid PluginGuid => PluginGuidHolder.Guid;

    public Control Control { get; }

    /// <summary>
    /// Gets the control header.
    /// </summary>
    public string? Header { get; }

    /// <summary>
    /// Gets the position of this control in the UI.
    /// </summary>
    public int RequestedPositionInUi { get; }

    public BatchPositionLayerGroupControlPlugin(ITomographyDataService tomographyDataService, Control control)
    {
        this.tomographyDataService = tomographyDataService;
        Control = control;
    }

    public bool CanServe(ILayerGroup item)
    {
        return item.PluginGuid == PluginGuid && tomographyDataService.GetParameters(item) != null;
    }
}
