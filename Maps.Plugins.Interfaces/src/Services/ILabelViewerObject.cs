using System.Drawing;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Interface that will be used to add label to viewer.
    /// </summary>
    public interface ILabelViewerObject : IViewerObject
    {
        /// <summary>
        /// Font, brush and text used to draw the label in the viewer.
        /// </summary>
        Font Font { get; set; }

        Brush Brush { get; set; }

        string Text { get; set; }
    }
}
