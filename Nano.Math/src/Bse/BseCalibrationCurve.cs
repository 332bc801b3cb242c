using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models.BseCalibration;

namespace Nano.MathLib
{
    /// <summary>
    /// Maps a measured BSE grey value to its calibrated value.
    /// </summary>
    public interface IBseCalibrationCurve
    {
        byte GetCalibratedBse8Bit(byte measuredBse);

        ushort GetCalibratedBse16Bit(ushort measuredBse);
    }

    public static class BseCalibrationCurveFactory
    {
        /// <summary>
        /// Fits calibrated = gain * measured + offset (in percent) through the standards' readings by
        /// least squares; a single reading gives an offset only.
        /// </summary>
        public static IBseCalibrationCurve ComputeCalibrationCurveFromBseCalibrationMappings(List<BseCalibrationMapping> mappings)
        {
            var n = mappings.Count;
            var meanMeasured = mappings.Average(m => m.MeasuredBsePercent);
            var meanCalibrated = mappings.Average(m => m.CalibratedBsePercent);
            var sxx = mappings.Sum(m => (m.MeasuredBsePercent - meanMeasured) * (m.MeasuredBsePercent - meanMeasured));
            var sxy = mappings.Sum(m => (m.MeasuredBsePercent - meanMeasured) * (m.CalibratedBsePercent - meanCalibrated));
            // With one reading, or with all measured values equal, sxx is 0, so the gain stays 1.
            // Measured 40 against calibrated 50 then gives an offset of 10.
            var gain = n > 1 && sxx > 0 ? sxy / sxx : 1;
            return new LinearBseCalibrationCurve(gain, meanCalibrated - gain * meanMeasured);
        }

        private class LinearBseCalibrationCurve : IBseCalibrationCurve
        {
            private readonly double gain;
            private readonly double offsetPercent;

            public LinearBseCalibrationCurve(double gain, double offsetPercent)
            {
                this.gain = gain;
                this.offsetPercent = offsetPercent;
            }

            /// <summary>
            /// With gain 1 and offset 20, measured 51 is 20 percent, which becomes 40 percent and
            /// calibrates to 102.
            /// </summary>
            public byte GetCalibratedBse8Bit(byte measuredBse) => (byte)Calibrate(measuredBse, byte.MaxValue);

            public ushort GetCalibratedBse16Bit(ushort measuredBse) => (ushort)Calibrate(measuredBse, ushort.MaxValue);

            private double Calibrate(double value, double fullScale)
            {
                var calibratedPercent = gain * (value / fullScale * 100) + offsetPercent;
                // Clamping to 0 to 100 percent keeps the result within fullScale, so the integer
                // casts cannot overflow. Math.Round rounds an exact half to the even neighbour.
                return System.Math.Round(System.Math.Min(100, System.Math.Max(0, calibratedPercent)) / 100 * fullScale);
            }
        }
    }
}
