using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin;

/// <summary>
/// Edit panel for single annotation layers that belong to this plugin.
/// </summary>
public class BatchPositionAreaAnnotationControlPlugin : IAnnotationLayerEditControl
{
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

    /// <summary>
    /// Header and RequestedPositionInUi are never set here, so they keep their default values of
    /// null and 0.
    /// </summary>
    public BatchPositionAreaAnnotationControlPlugin(Control control)
    {
        Control = control;
    }

    /// <summary>
    /// Ownership is decided only by the plugin GUID. No data lookup is done, unlike the group
    /// panel.
    /// </summary>
    public bool CanServe(IAnnotationLayer item)
    {
        return item.PluginGuid == PluginGuid;
    }
}
