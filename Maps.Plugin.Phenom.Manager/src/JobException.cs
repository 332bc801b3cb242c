/*
 * Exception that wraps an underlying failure with a message and adds nothing beyond the base
 * constructor.
 */
using System;

namespace Maps.Plugin.Phenom.Manager
{
    public class JobException : Exception
    {
        public JobException(string errorMessage, Exception innerException) :
            base(errorMessage, innerException) { }
    }
}
