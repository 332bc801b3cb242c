// Stands in for WPF's PresentationCore, which Mono does not have: the named colour and the 3-D
// matrix that the Cryo plug-in's settings and sample-plane records hold (values kept, no maths).
namespace System.Windows.Media
{
    public static class Colors
    {
        public static Color Cyan => new Color { A = 255, R = 0, G = 255, B = 255 };
    }
}

namespace System.Windows.Media.Media3D
{
    public struct Matrix3D
    {
    }
}
