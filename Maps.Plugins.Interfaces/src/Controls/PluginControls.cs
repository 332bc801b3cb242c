namespace Maps.Plugins.Interfaces.Controls
{
    /// <summary>
    /// A plug-in's control in the host's toolbar.
    /// </summary>
    public interface IToolbarControl : IControl
    {
    }

    /// <summary>
    /// A plug-in's control in the host's status bar.
    /// </summary>
    public interface IStatusBarControl : IControl
    {
    }

    /// <summary>
    /// A tab of the tile layer editor, with an icon, for the tile layers it can serve.
    /// </summary>
    public interface ITileLayerEditControl : IControl, ILayerEditIconHeader
    {
        bool CanServe(ITileLayer layer);
    }
}
