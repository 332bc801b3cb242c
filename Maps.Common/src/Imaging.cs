using System;
using System.Collections.Generic;
using System.Drawing;

namespace Maps.Common.Pyramid
{
    /// <summary>
    /// Resolution levels of one image channel: level 0 is full size, each next level half of it.
    /// </summary>
    public class ImagePyramid
    {
        public ImagePyramid(Size fullSize)
        {
            FullSize = fullSize;
            var levels = new List<Size> { fullSize };
            while (levels[levels.Count - 1].Width > 1 || levels[levels.Count - 1].Height > 1)
            {
                var last = levels[levels.Count - 1];
                levels.Add(new Size(Math.Max(1, (last.Width + 1) / 2), Math.Max(1, (last.Height + 1) / 2)));
            }
            Levels = levels;
        }

        public Size FullSize { get; }

        public IReadOnlyList<Size> Levels { get; }

        /// <summary>
        /// Reads a pyramid's definition file: an XML "ImagePyramid" element with the attributes
        /// ImageWidth, ImageHeight, TileWidth, TileHeight (pixels) and PixelWidthMeters, PixelHeightMeters.
        /// Given the pyramid's folder, as a stitched channel's pyramid is found, it reads the XML file in it.
        /// </summary>
        public static PyramidParameters ReadDefinitionFile(string definitionFilePath)
        {
            if (System.IO.Directory.Exists(definitionFilePath))
                definitionFilePath = System.IO.Directory.GetFiles(definitionFilePath, "*.xml")[0];
            var root = System.Xml.Linq.XDocument.Load(definitionFilePath).Root;
            Func<string, double> read = name => double.Parse((string)root.Attribute(name), System.Globalization.CultureInfo.InvariantCulture);
            return new PyramidParameters(
                new Size((int)read("ImageWidth"), (int)read("ImageHeight")),
                new Size((int)read("TileWidth"), (int)read("TileHeight")),
                read("PixelWidthMeters"), read("PixelHeightMeters"));
        }

        /// <summary>
        /// Size of the full image and of its tiles in pixels, and of a pixel and of the image in lengths.
        /// </summary>
        public class PyramidParameters
        {
            public PyramidParameters(Size imageSize, Size tileSize, double pixelWidthMeters, double pixelHeightMeters)
            {
                ImageSize = imageSize;
                TileSize = tileSize;
                PixelSize = new LengthSize(pixelWidthMeters, pixelHeightMeters);
                PhysicalSize = new LengthSize(pixelWidthMeters * imageSize.Width, pixelHeightMeters * imageSize.Height);
            }

            public Size ImageSize { get; }

            public Size TileSize { get; }

            public LengthSize PixelSize { get; }

            public LengthSize PhysicalSize { get; }
        }

        public class LengthSize
        {
            public LengthSize(double widthMeters, double heightMeters)
            {
                Width = new Rendario.Types.Length(widthMeters, Rendario.Types.LinearUnit.Meters);
                Height = new Rendario.Types.Length(heightMeters, Rendario.Types.LinearUnit.Meters);
            }

            public Rendario.Types.Length Width { get; }

            public Rendario.Types.Length Height { get; }
        }
    }
}

namespace Maps.Common.Various
{
    /// <summary>
    /// Bitmaps of tiles kept by key so a pyramid build reads each tile image once.
    /// </summary>
    public class PerseusBitmapCache
    {
        private readonly Dictionary<string, Bitmap> bitmaps = new Dictionary<string, Bitmap>();

        public Bitmap GetOrAdd(string key, Func<string, Bitmap> load)
        {
            lock (bitmaps)
            {
                if (!bitmaps.TryGetValue(key, out var bitmap))
                {
                    bitmap = load(key);
                    bitmaps[key] = bitmap;
                }
                return bitmap;
            }
        }
    }
}

namespace Maps.Common.OpenCV
{
    /// <summary>
    /// Shift of a second image against a first one, in pixels, and how well they matched.
    /// </summary>
    public class ImageOffset
    {
        public ImageOffset(double x, double y, double score)
        {
            X = x;
            Y = y;
            Score = score;
        }

        public double X { get; }

        public double Y { get; }

        public double Score { get; }
    }

    /// <summary>
    /// Settings of a search for a pattern image inside a larger image.
    /// </summary>
    public class PatternImageFinderParameters
    {
        public double MinimumScore { get; set; }

        public double SearchAreaFactor { get; set; } = 1;
    }
}
