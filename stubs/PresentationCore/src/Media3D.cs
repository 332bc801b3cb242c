// Stands in for WPF's PresentationCore, which Mono does not have: the named colour and the 3-D
// matrix that the Cryo plug-in's settings and sample-plane records hold (values kept, no maths),
// and the bitmap type of the image data service it asks the host for.
namespace System.Windows.Media
{
    public static class Colors
    {
        public static Color Cyan => new Color { A = 255, R = 0, G = 255, B = 255 };

        public static Color White => new Color { A = 255, R = 255, G = 255, B = 255 };
    }
}

namespace System.Windows.Media.Media3D
{
    public struct Matrix3D
    {
    }
}

namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// The bitmap type the host's image data service names; nothing is drawn here.
    /// </summary>
    public abstract class BitmapSource
    {
    }
}

namespace System.Windows.Media
{
    /// <summary>
    /// The pixel format tile layers name; nothing is drawn here.
    /// </summary>
    public struct PixelFormat
    {
        public PixelFormat(int bitsPerPixel)
        {
            BitsPerPixel = bitsPerPixel;
        }

        public int BitsPerPixel { get; }
    }
}
