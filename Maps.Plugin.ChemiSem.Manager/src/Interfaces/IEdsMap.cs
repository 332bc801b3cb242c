/*
 * One EDS map image for a map type and element, with its pixel bytes, dimensions, maximum
 * intensity and normalization factor.
 */
namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IEdsMap
    {
        EdsMapType MapType { get; }
        int AtomicNumber { get; }
        byte[] ImageData { get; }
        int ImageWidth { get; }
        int ImageHeight { get; }
        double MaxIntensity { get; }
        double NormalizationFactor { get; }
    }
}
