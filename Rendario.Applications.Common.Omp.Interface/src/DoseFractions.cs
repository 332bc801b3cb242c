/*
 * Holds small value types for camera acquisition. These are an immutable dose-fraction frame range
 * and an immutable Flucam settings row, into which a four-value tuple converts implicitly. It also
 * declares marker interfaces for generic and fractionating camera contexts, and storage parameters
 * for registering images at the data management platform.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// One dose fraction: the frames from StartFrameNumber to EndFrameNumber, counted from 1.
    /// </summary>
    public interface IDoseFractionDefinition
    {
        int StartFrameNumber { get; }

        int EndFrameNumber { get; }
    }

    public class DoseFractionDefinition : IDoseFractionDefinition
    {
        /// <summary>
        /// Stores both frame numbers as given; nothing here orders or range-checks them.
        /// </summary>
        public DoseFractionDefinition(int startFrameNumber, int endFrameNumber)
        {
            StartFrameNumber = startFrameNumber;
            EndFrameNumber = endFrameNumber;
        }

        public int StartFrameNumber { get; }

        public int EndFrameNumber { get; }
    }

    /// <summary>
    /// One row of a Flucam sensitivity table.
    /// </summary>
    public class FluCamSettings : IFluCamSettings
    {
        /// <summary>
        /// Values are set once here, and the properties have no setters, so a row never changes.
        /// </summary>
        public FluCamSettings(double exposureTime, double gain, double offset, double sensitivity)
        {
            ExposureTime = exposureTime;
            Gain = gain;
            Offset = offset;
            Sensitivity = sensitivity;
        }

        public double ExposureTime { get; }
        public double Gain { get; }
        public double Offset { get; }
        public double Sensitivity { get; }

        /// <summary>
        /// Lets a tuple stand for a row: (0.1, 2.0, 0.0, 1.5) maps in order to exposure time, gain,
        /// offset and sensitivity.
        /// </summary>
        public static implicit operator FluCamSettings((double, double, double, double) row) =>
            new FluCamSettings(row.Item1, row.Item2, row.Item3, row.Item4);
    }

    public interface IGenericCameraDetector : ICameraDetector
    {
    }

    /// <summary>
    /// Storage parameters of images registered at the data management platform.
    /// </summary>
    public interface IDMPImageStorageParameters : IImageStorageParameters
    {
        string AcquisitionRunId { get; set; }

        bool RegisterAtDMP { get; set; }
    }
}

namespace Rendario.Applications.Common.Omp.Interface.Interface
{
    /// <summary>
    /// Declares no members of its own; it only extends IFractionatingCameraContext.
    /// </summary>
    public interface ICetaFCameraContext : IFractionatingCameraContext
    {
    }
}
