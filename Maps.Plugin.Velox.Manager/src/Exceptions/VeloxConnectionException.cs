/*
 * Exception for Velox connection failures, with or without an inner exception. It derives directly
 * from Exception rather than from VeloxException.
 */
using System;

namespace Maps.Plugin.Velox.Manager.Exceptions
{
    public class VeloxConnectionException : Exception
    {
        public VeloxConnectionException(string msg) : base(msg) { }

        public VeloxConnectionException(string msg, Exception exception) : base(msg, exception) { }
    }
}
