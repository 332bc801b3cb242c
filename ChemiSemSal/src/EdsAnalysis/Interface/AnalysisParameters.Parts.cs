/*
 * Immutable value holders for analysis inputs: an element with its display color, a gross-count
 * binning, a raw image with its format and size, and quant parameters. QuantAnalysisParameters can
 * only be built through its two factories, which decide whether a tile image comes along.
 */
namespace ChemiSemSal.EdsAnalysis.Interface
{
    public class ElementDefinition
    {
        public ElementDefinition(int atomicNumber, Color color)
        {
            AtomicNumber = atomicNumber;
            Color = color;
        }

        public int AtomicNumber { get; }

        public Color Color { get; }
    }

    public class GrossCountAnalysisParameters
    {
        public GrossCountAnalysisParameters(int mapsBinning)
        {
            MapsBinning = mapsBinning;
        }

        public int MapsBinning { get; }
    }

    public class Image
    {
        public Image(PixelFormat pixelFormat, Resolution resolution, byte[] data)
        {
            PixelFormat = pixelFormat;
            Resolution = resolution;
            // The byte array is stored by reference, not copied, so later changes made by the
            // caller show through Data.
            Data = data;
        }

        public PixelFormat PixelFormat { get; }

        public Resolution Resolution { get; }

        public byte[] Data { get; }
    }

    public class QuantAnalysisParameters
    {
        /// <summary>
        /// Regular segmentation leaves TileImage null, while object segmentation always passes an
        /// image.
        /// </summary>
        private QuantAnalysisParameters(QuantMapsType mapsType, Image tileImage = null)
        {
            MapsType = mapsType;
            TileImage = tileImage;
        }

        public QuantMapsType MapsType { get; }

        public Image TileImage { get; }

        public static QuantAnalysisParameters CreateForRegularSegmentation(QuantMapsType mapsType)
        {
            return new QuantAnalysisParameters(mapsType);
        }

        public static QuantAnalysisParameters CreateForObjectSegmentation(QuantMapsType mapsType, Image tileImage)
        {
            return new QuantAnalysisParameters(mapsType, tileImage);
        }
    }
}
