/*
 * Declares a lookup of an image file's pixel dimensions.
 */
using System.Drawing;

namespace Maps.Mineralogy.Plugin.Common
{
    public interface IImageProperties
    {
        Size GetImageSize(string imageFile);
    }
}
