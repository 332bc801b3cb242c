/*
 * Exposes two integer limits read from appSettings. Each is parsed once, on first access, through
 * a Lazy, and falls back to its built-in default (4000 and 16384) when the key is missing or is
 * not an integer.
 */
using System;
using System.Configuration;

namespace ImageProcessing.Configuration
{
    public static class ImageProcessingConfiguration
    {
        private const int defaultLargest8BppBitmapSquareSize = 4000;
        private const int defaultMaximumParticleSizeToRenderNatively = 16384;

        public static int Largest8BppBitmapSquareSize => largest8bppBitmapSquareSize.Value;

        public static int MaximumParticleSizeToRenderNatively => maximumParticleSizeToRenderNatively.Value;

        private static Lazy<int> largest8bppBitmapSquareSize = new Lazy<int>(() =>
        {
            // A missing key and unparseable text both give the default, while any parsed integer,
            // including zero or a negative number, is returned as is.
            return int.TryParse(ConfigurationManager.AppSettings["Largest8bppBitmapSquareSize"], out int value)
                ? value
                : defaultLargest8BppBitmapSquareSize;
        });

        private static Lazy<int> maximumParticleSizeToRenderNatively = new Lazy<int>(() =>
        {
            return int.TryParse(ConfigurationManager.AppSettings["MaximumParticleSizeToRenderNatively"], out int value)
                ? value
                : defaultMaximumParticleSizeToRenderNatively;
        });
    }
}
