/*
 * Groups a detector calibration into a peak position model, a peak spread model and its metadata.
 */
namespace Welteren.BasicTypes.EdsCalibration
{
    public interface IEdsDetectorCalibration
    {
        IMultiPeakPositionAlignment PeakPositionModel { get; }
        IEdsSpectrumPeakSpreadModel PeakSpreadModel { get; }
        IEdsCalibrationMetadata EdsCalibrationMetadata { get; }
    }
}
