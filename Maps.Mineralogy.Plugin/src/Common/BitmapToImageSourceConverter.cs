namespace Maps.Mineralogy.Plugin.Common
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Converts Windows System Drawing types into WPF specific equivalents.
    /// </summary>
    public static class BitmapToImageSourceConverter
    {
        /// <summary>
        /// Converts a windows system image into a WPF image.
        /// </summary>
        /// <param name="image">Windows system image to convert.</param>
        /// <returns>WPF image.</returns>
        public static BitmapImage ConvertBitmapToImageSource(Bitmap image)
        {
            // We have to first save it as a stream before we can display it.
            using (var stream = new MemoryStream())
            {
                // then save it out to the above stream
                image.Save(stream, ImageFormat.Png);

                // Rewind the stream
                stream.Position = 0;

                // and create the new bitmap
                var bitmapImage = new BitmapImage();
                // OnLoad decodes the whole image during EndInit, so the image stays usable after
                // the stream is disposed on return.
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = stream;
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();

                return bitmapImage;
            }
        }
    }
}
