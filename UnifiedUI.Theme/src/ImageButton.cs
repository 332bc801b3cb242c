using System.Windows.Controls;

namespace UnifiedUI.Controls
{
    /// <summary>
    /// A button showing an image.
    /// </summary>
    public class ImageButton : Button
    {
    }
}
