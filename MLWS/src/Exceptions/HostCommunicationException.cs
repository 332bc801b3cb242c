/*
 * Exception with a single constructor that forwards its message and inner exception to
 * MLWebServiceException.
 */
using System;

namespace MLWS.Exceptions
{
    public class HostCommunicationException : MLWebServiceException
    {
        public HostCommunicationException(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException)
        {
        }
    }
}
