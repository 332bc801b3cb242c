/*
 * Plugin edit control with a header that tells whether it can edit a given layer group.
 */
using System.Windows.Controls;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface IGroupLayerEditControl : IControl, ILayerEditHeader
    {
        bool CanServe(ILayerGroup item);
    }

}
