/*
 * Exception type that takes only a message and passes it straight to the base Exception.
 */
using System;

namespace Maps.Mineralogy.Plugin.Common.Exceptions
{
    public class BrukerServiceNotReadyException : Exception
    {
        public BrukerServiceNotReadyException(string message) : base(message)
        {
        }
    }
}
