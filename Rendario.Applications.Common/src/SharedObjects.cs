using System.Drawing;

namespace Rendario.SharedObjects
{
    public enum CameraLocation
    {
        BU,
        DIRECT_DETECTOR,
        EXTERNAL_PORT,
        GIF,
        INTERNAL,
        TU
    }

    public enum ColumnOperatingMode
    {
        Tem,
        Stem,
        ImagingMode,
        DiffractionMode,
        ColumnOperatingModeAnalytical = 4
    }

    /// <summary>
    /// Optics settings recorded with an image or requested for a column mode.
    /// </summary>
    public class Optics
    {
        public ColumnOperatingMode ColumnOperatingMode { get; set; }

        public Rendario.Applications.Common.Omp.Interface.ObjectiveLensMode ObjectiveLensMode { get; set; }

        public Rendario.Applications.Common.Omp.Interface.ProbeMode? ProbeMode { get; set; }

        public Rendario.Applications.Common.Omp.Interface.ProjectorMode ProjectorMode { get; set; }

        public IlluminationMode? IlluminationMode { get; set; }

        public Rendario.Applications.Common.Omp.Interface.IlluminationProbeSubMode? IlluminationProbeSubMode { get; set; }

        public bool EFTEMOn { get; set; }

        public double? Intensity { get; set; }

        public Apertures Apertures { get; set; }
    }

    /// <summary>
    /// The apertures of the optics settings; only the condenser 2 aperture is read.
    /// </summary>
    public class Apertures
    {
        public Aperture C2Aperture { get; set; }
    }

    public class Aperture
    {
        public double Diameter { get; set; }
    }

    public enum FixedReadoutArea
    {
        Full,
        Half,
        Quarter
    }

    public class Camera
    {
        public string Name { get; set; }

        public Point Binning { get; set; } = new Point(1, 1);

        public Rectangle ReadoutArea { get; set; }

        public FixedReadoutArea FixedReadoutArea { get; set; }

        public double ExposureTime { get; set; }

        public double PreExposureTime { get; set; }

        public double PreExposurePauseTime { get; set; }

        public bool PreExposureSupported { get; set; }

        public string ShutteringMode { get; set; }

        public System.Collections.Generic.Dictionary<string, object> CameraSpecificInput { get; set; }
    }

    public class ScanSettings
    {
        public Size Resolution { get; set; }
    }

    /// <summary>
    /// Acquisition settings: the camera used, or the scan settings of a STEM acquisition.
    /// </summary>
    public class Acquisition
    {
        public Camera Camera { get; set; } = new Camera();

        public ScanSettings ScanSettings { get; set; } = new ScanSettings();
    }

    public class Stage
    {
        public StagePosition Position { get; set; }
    }

    /// <summary>
    /// Microscope state recorded with an image.
    /// </summary>
    public class MicroscopeData
    {
        public Stage Stage { get; set; } = new Stage();

        public Optics Optics { get; set; } = new Optics();

        public Acquisition Acquisition { get; set; } = new Acquisition();
    }

    /// <summary>
    /// Physical size of one image pixel.
    /// </summary>
    public struct SpatialScale
    {
        public SpatialScale(double pixelSizeX, double pixelSizeY)
        {
            PixelSize = new PixelSize { X = pixelSizeX, Y = pixelSizeY };
        }

        public PixelSize PixelSize { get; }
    }

    /// <summary>
    /// Pixel width and height in metres; unset when not known.
    /// </summary>
    public struct PixelSize
    {
        public double? X { get; set; }

        public double? Y { get; set; }
    }
}
