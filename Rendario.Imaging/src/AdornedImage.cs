using System.Collections.Generic;
using System.Drawing;

namespace Rendario.Imaging
{
    /// <summary>
    /// An image with the acquisition metadata that came with it.
    /// </summary>
    public class AdornedImage
    {
        public AdornedImage(Bitmap bitmap, IDictionary<string, string> metadata)
        {
            Bitmap = bitmap;
            Metadata = metadata;
        }

        public Bitmap Bitmap { get; }

        public IDictionary<string, string> Metadata { get; }
    }
}
