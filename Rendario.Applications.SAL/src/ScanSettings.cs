using System;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// The beam a scan is made with.
    /// </summary>
    public enum BeamType
    {
        Electron,
        Ion
    }

    /// <summary>
    /// Pixel width and height of a scan as the microscope takes it.
    /// </summary>
    [Serializable]
    public class ScanResolution
    {
        public ScanResolution(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }

    /// <summary>
    /// A beam's scan settings: resolution and dwell time per pixel. Clone gives an independent copy
    /// to change and set back.
    /// </summary>
    [Serializable]
    public class ScanSettings : ICloneable
    {
        public ScanResolution ScanResolution { get; set; }

        public object DwellTime { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
