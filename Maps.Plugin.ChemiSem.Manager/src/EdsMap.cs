/*
 * Holds one analysed EDS map: the element's atomic number, whether it is a quant or count map, the
 * raw image bytes with their width and height, and the intensity and normalization values reported
 * by the analysis.
 */
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// DTO
    /// Immutable.
    /// </summary>
    public sealed class EdsMap : IEdsMap
    {
        public int AtomicNumber { get; }

        public EdsMapType MapType { get; }

        public byte[] ImageData { get; }

        public int ImageWidth { get; }

        public int ImageHeight { get; }

        public double MaxIntensity { get; }

        public double NormalizationFactor { get; }

        /// <summary>
        /// The parameters come in a different order from the properties: image data first, atomic
        /// number and map type last.
        /// </summary>
        public EdsMap(byte[] imageData, int imageWidth, int imageHeight, double maxIntensity, double normalizationFactor, int atomicNumber, EdsMapType mapType)
        {
            this.MapType = mapType;
            this.AtomicNumber = atomicNumber;
            this.ImageData = imageData;
            this.ImageWidth = imageWidth;
            this.ImageHeight = imageHeight;
            this.MaxIntensity = maxIntensity;
            this.NormalizationFactor = normalizationFactor;
        }
    }
}
