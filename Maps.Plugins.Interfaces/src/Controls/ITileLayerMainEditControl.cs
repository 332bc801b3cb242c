/*
 * Main tile-layer edit control with an icon header, which reports whether it can serve a given
 * tile layer.
 */
using System.Windows.Controls;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface ITileLayerMainEditControl : IControl, ILayerEditIconHeader, ILayerEditHeader
    {
        bool CanServe(ITileLayer item);
    }
}
