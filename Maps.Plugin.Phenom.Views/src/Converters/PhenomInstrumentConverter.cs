/*
 * Shows a PhenomInstrument as text and turns typed text back into an instrument. A dotted IPv4
 * address or the simulator id produces a new instrument, and anything else gives null. Convert
 * passes strings through unchanged, shows null as an empty string and returns null for other
 * types.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Simulation;

namespace Maps.Plugin.Phenom.Views.Converters
{
    /// <summary>
    /// Converts instrument to string, at least ip address for ip-valid instruments.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class PhenomInstrumentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var instrument = value as PhenomInstrument;
            if (instrument != null)
            {
                return instrument.ToString();
            }
            else if (value == null)
                return string.Empty;

            return value as string;
        }

        // this converts from string back to the value
        public object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            var str = value as string;
            if (IsValidatIPv4(str))
            {
                // Only the address is supplied; the other three constructor arguments are left
                // null.
                return new PhenomInstrument(value as string, null, null, null);
            }
            else if(str == PhenomSimulation.SimulatorId)
            {
                // The simulator id is passed as both of the first two constructor arguments.
                return new PhenomInstrument(PhenomSimulation.SimulatorId, PhenomSimulation.SimulatorId, null, null);
            }

            return null;
        }

        /// <summary>
        /// Validates an IPv4 address
        /// </summary>
        /// <param name="ipString">IP-Adress</param>
        /// <returns>Is this an IPv4 address?</returns>
        private bool IsValidatIPv4(string ipString)
        {
            if (string.IsNullOrWhiteSpace(ipString))
            {
                return false;
            }
            string[] splitValues = ipString.Split('.');
            if (splitValues.Length != 4)
            {
                return false;
            }
            return splitValues.All(r => { byte tempForParsing; return byte.TryParse(r, out tempForParsing); });
        }
    }
}
