/*
 * Holds one threshold as a fraction kept between 0 and 1. Setting it raises change notices for
 * both the raw value and its percentage text. The fraction can be read back as a 16-bit pixel
 * value, an 8-bit pixel value or a rounded percentage string.
 */
using System;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using System.Runtime.Serialization;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters
{
    /// <summary>
    /// wrapper class for bse threshold values + their associated conversion routines
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class BSEThresholdValue : NoChildParameterSerializedMineralogyParameter, IBSEThresholdValue
    {
        /// <summary>
        /// Builds a new 0.2 instance on every read, so each caller that stores it gets its own
        /// object rather than a shared one.
        /// </summary>
        public static BSEThresholdValue DefaultBackgroundThreshold => new BSEThresholdValue {RawValue = 0.2};

        [DataMember]
        private double rawValue;

        public double RawValue
        {
            get { return rawValue; }
            set
            {
                // Out-of-range input is clamped before the comparison: 1.5 is stored as 1.0 and
                // -0.3 as 0.0.
                if(value > 1.0)
                {
                    value = 1.0;
                }
                if(value < 0.0)
                {
                    value = 0.0;
                }

                if(rawValue != value)
                {
                    rawValue = value;
                    OnPropertyChanged(nameof(RawValue));
                    // The percentage text is derived from rawValue, so it is reported as changed
                    // alongside it.
                    OnPropertyChanged(nameof(RawValueAsPercentage));
                }
            }
        }

        public string RawValueAsPercentage => AsPercentageValue();

        public ushort As16BitPixelValue()
        {
            // The cast truncates, so 0.5 gives 32767.5, which becomes 32767, and 1.0 gives 65535.
            return (ushort)(rawValue * 65535);
        }

        public byte As8BitPixelValue()
        {
            // Truncates the same way, so 0.5 gives 127.5, which becomes 127.
            return (byte)(rawValue * 255);
        }

        public string AsPercentageValue()
        {
            // Rounds to two decimals before appending the sign, so 0.2 gives "20%" and 0.256 gives
            // "25.6%".
            return Math.Round(rawValue * 100, 2) + "%";
        }
    }
}
