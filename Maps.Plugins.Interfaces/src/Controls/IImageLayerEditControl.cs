/*
 * Plugin edit control with a header that tells whether it can edit a given image layer.
 */
using System.Windows.Controls;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface IImageLayerEditControl : IControl, ILayerEditHeader
    {
        bool CanServe(IImageLayer item);
    }
}
