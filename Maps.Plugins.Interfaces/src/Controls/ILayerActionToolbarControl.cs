namespace Maps.Plugins.Interfaces.Controls
{
    /// <summary>
    /// A plug-in's toolbar control shown on the host's layer action panel.
    /// </summary>
    public interface ILayerActionToolbarControl : IControl
    {
    }
}
