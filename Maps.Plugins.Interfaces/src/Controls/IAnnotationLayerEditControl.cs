/*
 * Plugin edit control with a header that tells whether it can edit a given annotation layer.
 */
using System.Windows.Controls;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface IAnnotationLayerEditControl : IControl, ILayerEditHeader
    {
        bool CanServe(IAnnotationLayer item);
    }
}
