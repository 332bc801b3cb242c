/*
 * Converts percentages from 0 to 100 into 8-bit or 16-bit integers scaled to the full unsigned
 * range, and back. DoubleEncodedPercentage wraps a getter and setter pair so that a stored double
 * percentage can be read or written at either integer width.
 */
using System;

namespace Welteren.Utils.Common.MathHelpers
{
    public class DoubleEncodedPercentage
    {
        private readonly Func<double> _get;
        private readonly Action<double> _set;

        /// <summary>
        /// Both delegates are invoked on every property access; nothing is cached.
        /// </summary>
        public DoubleEncodedPercentage(Func<double> getter, Action<double> setter)
        {
            _get = getter;
            _set = setter;
        }

        public byte As8Bit
        {
            get { return DoublePercentage.To8Bit(_get()); }
            set { _set(DoublePercentage.From8Bit(value)); }
        }

        public ushort As16Bit
        {
            get { return DoublePercentage.To16Bit(_get()); }
            set { _set(DoublePercentage.From16Bit(value)); }
        }
    }

    /// <summary>
    /// Used for converting between primitive and double. Not much of a math thing.
    /// </summary>
    public static class DoublePercentage
    {
        public static byte To8Bit(double value)
        {
            if (value < 0 || value > 100)
                throw new ArgumentOutOfRangeException("Should be between 0-100 inclusive");
            // Example: 50 gives 127.5, which Math.Round's default to-even rounding turns into 128;
            // 100 maps to 255.
            return (byte)Math.Round(((value / 100.0) * 255), 0);
        }

        public static double From8Bit(byte value)
        {
            // The round trip is not exact: 128 reads back as about 50.196, not 50.
            return ((value * 1.0) / 255.0) * 100.0;
        }

        public static ushort To16Bit(double value)
        {
            if (value < 0 || value > 100)
                throw new ArgumentOutOfRangeException("Should be between 0-100 inclusive");
            return (ushort)Math.Round(((value / 100.0) * 65535), 0);
        }

        public static double From16Bit(ushort value)
        {
            return ((value * 1.0) / 65535.0) * 100.0;
        }
    }
}
