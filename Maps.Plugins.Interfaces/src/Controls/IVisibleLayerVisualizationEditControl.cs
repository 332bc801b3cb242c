/*
 * Plugin edit control with a header that tells whether it can edit how a visible layer is drawn.
 */
using System.Windows.Controls;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface IVisibleLayerVisualizationEditControl : IControl, ILayerEditHeader
    {
        bool CanServe(IVisibleLayer item);
    }
}
