/*
 * Exception with a single constructor that forwards its message and inner exception to
 * MLWebServiceException.
 */
using System;

namespace MLWS.Exceptions
{
    public class ClientConnectionException : MLWebServiceException
    {
        public ClientConnectionException(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException)
        {
        }
    }
}
