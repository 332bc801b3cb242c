/*
 * Base exception for Velox errors, with an optional inner exception.
 */
using System;

namespace Maps.Plugin.Velox.Manager.Exceptions
{
    public class VeloxException : Exception
    {
        public VeloxException(string msg, Exception innerException = null) : base(msg, innerException) { }
    }
}
