/*
 * A Velox error for a failed acquisition. Besides the message and the optional inner exception, it
 * carries optional recommendation text.
 */
using System;

namespace Maps.Plugin.Velox.Manager.Exceptions
{
    public class VeloxAcquisitionException : VeloxException
    {
        public string Recommendation { get; }

        public VeloxAcquisitionException(string message, string recommendation = null, Exception innerException = null) : base(message, innerException)
        {
            Recommendation = recommendation;
        }
    }
}
