/*
 * Declares the per-SEM values an acquisition needs: tile position, the BSE image file and dwell
 * time, the system type and the high voltage in kV.
 */
namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public interface ISemSpecificSettings
    {
        int TileX { get; }
        int TileY { get; }

        string BseImageFile { get; }

        double BseDwellTimeInMicroSeconds { get; }
        string SystemType { get; }
        double HighVoltageInKv { get; }
    }
}
