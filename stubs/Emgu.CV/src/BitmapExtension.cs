// Stand-in for Emgu.CV's Bitmap conversion extension (Emgu.CV.BitmapExtension).
using System.Drawing;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public static class BitmapExtension
    {
        public static Image<TColor, TDepth> ToImage<TColor, TDepth>(this Bitmap bitmap)
            where TColor : struct, IColor where TDepth : new()
        {
            return new Image<TColor, TDepth>(bitmap);
        }
    }
}
