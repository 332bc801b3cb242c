using System.Drawing;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Interface that will be used to add ellipse to viewer.
    /// </summary>
    public interface IEllipseViewerObject : IViewerObject
    {
        /// <summary>
        /// Pen used to draw the ellipse outline.
        /// </summary>
        Pen Pen { get; set; }

        /// <summary>
        /// Size in screen units, so it does not change when the viewer zooms.
        /// </summary>
        float ScreenWidth { get; set; }

        float ScreenHeight { get; set; }
    }
}
