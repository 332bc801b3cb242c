/*
 * An immutable pair linking a measured BSE percentage to its calibrated value, both fixed by the
 * constructor.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Models.BseCalibration
{
    public class BseCalibrationMapping
    {
        public double CalibratedBsePercent { get; }

        public double MeasuredBsePercent { get; }

        public BseCalibrationMapping(double calibratedBsePercent, double measuredBsePercent)
        {
            CalibratedBsePercent = calibratedBsePercent;
            MeasuredBsePercent = measuredBsePercent;
        }
    }
}
