/*
 * Pairs a measured BSE percentage with its calibrated percentage.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public interface IBseCalibrationEntry
    {
        double MeasuredBsePercent { get; }
        double CalibratedBsePercent { get; }
    }
}
