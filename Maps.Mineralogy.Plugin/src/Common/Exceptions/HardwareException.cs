/*
 * Exception for hardware failures, such as the detector cooling and spectrum timeouts, with an
 * optional inner exception.
 */
using System;

namespace Maps.Mineralogy.Plugin.Common.Exceptions
{
    public class HardwareException : Exception
    {
        public HardwareException(string message) : base(message)
        {
        }

        public HardwareException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
