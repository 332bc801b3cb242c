namespace Maps.Plugins.Interfaces.Controls
{
    /// <summary>
    /// Header, where Header string = DisplayString
    /// </summary>
    public interface ILayerEditIconHeader : ILayerEditHeader
    {
        /// <summary>
        /// Geometry shape e.g. a Path data+ star in Korean military icons
        /// </summary>
        string HeaderImageResourceString { get; }
    }
}
