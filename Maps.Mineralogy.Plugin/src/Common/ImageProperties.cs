using System.Drawing;

namespace Maps.Mineralogy.Plugin.Common
{
    /// <summary>
    /// Helper class to abstract over reading image properties
    /// </summary>
    public class ImageProperties : IImageProperties
    {

        /// <summary>
        /// Decodes the whole file to read its size; disposing the bitmap releases the file lock
        /// that GDI+ holds.
        /// </summary>
        public Size GetImageSize(string imageFile)
        {
            using (var bitmap = new Bitmap(imageFile))
            {
                return bitmap.Size;
            }
        }
    }
}
