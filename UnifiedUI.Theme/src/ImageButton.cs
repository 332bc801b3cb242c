using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UnifiedUI.Controls
{
    /// <summary>
    /// A button showing an image.
    /// </summary>
    public class ImageButton : Button
    {
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register(nameof(ImageSource), typeof(ImageSource), typeof(ImageButton), new PropertyMetadata(null));

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }
    }
}
