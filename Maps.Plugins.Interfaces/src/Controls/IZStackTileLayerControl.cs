/*
 * Plugin control with a header for z-stack settings that tells whether it serves a tile layer.
 */
using System.Windows.Controls;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface IZStackTileLayerControl : IControl, ILayerEditHeader
    {
        bool CanServe(ITileLayer item);
    }
}
