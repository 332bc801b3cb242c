/*
 * Exception raised for EDS acquisition failures; each constructor puts a fixed label in front of
 * the message text.
 */
using System;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class EdsAcquisitionException : Exception
    {
        private const string defaultMessage = "Error during EDS acquisition: ";

        public EdsAcquisitionException(string message) : base($"{defaultMessage}{message}")
        {
        }

        /// <summary>
        /// This reads innerException.Message, so innerException must not be null.
        /// </summary>
        public EdsAcquisitionException(Exception innerException) : base($"{defaultMessage}{innerException.Message}", innerException)
        {
        }
    }
}
