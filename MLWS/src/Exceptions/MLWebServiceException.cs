/*
 * Common base for the exceptions derived from it here; each of its three constructors forwards its
 * arguments to System.Exception.
 */
using System;

namespace MLWS.Exceptions
{
    public class MLWebServiceException : Exception
    {
        public MLWebServiceException() { }

        public MLWebServiceException(string message) : base(message)
        {
        }

        public MLWebServiceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
