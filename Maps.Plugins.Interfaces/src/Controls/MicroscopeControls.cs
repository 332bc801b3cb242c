namespace Maps.Plugins.Interfaces.Controls
{
    /// <summary>
    /// A plug-in's panel in the host's microscope control area.
    /// </summary>
    public interface IMicroscopeControl : IControl
    {
    }

    /// <summary>
    /// A plug-in's page of advanced acquisition parameters in a tile set's editor.
    /// </summary>
    public interface IAdvancedAcquisitionParametersControl : ITileLayerEditControl
    {
    }
}
