/*
 * Exception built like the job exception, with a message plus the inner failure, and told apart
 * only by its type.
 */
using System;

namespace Maps.Plugin.Phenom.Manager
{
    public class JobSkippedException : Exception
    {
        public JobSkippedException(string errorMessage, Exception innerException) :
            base(errorMessage, innerException) { }
    }
}
