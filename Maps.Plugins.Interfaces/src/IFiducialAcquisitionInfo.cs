using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// An acquired fiducial image and the microscope properties it was taken with
    /// </summary>
    public interface IFiducialAcquisitionInfo
    {
        string FilePath { get; }

        /// <summary>
        /// Field of view covered by the acquired fiducial image.
        /// </summary>
        FovRectangle FOV { get; }

        /// <summary>
        /// Pixel counts here pair with PixelSizeWidth and PixelSizeHeight; for example, 1024 pixels
        /// at 10 nm each span 10.24 µm.
        /// </summary>
        int ResolutionPixelWidth { get; }

        int ResolutionPixelHeight { get; }

        Length PixelSizeWidth { get; }

        Length PixelSizeHeight { get; }

        Position StagePosition { get; }

        object AcquisitionParameters { get; }
    }
}
