using System;

namespace Maps.Common.PerseusBase
{
    /// <summary>
    /// A job could not run; tells whether the job is to be skipped so that the queue goes on.
    /// </summary>
    public class JobExecutionException : Exception
    {
        public JobExecutionException(Exception innerException, bool skipJob, string message)
            : base(message, innerException)
        {
            SkipJob = skipJob;
        }

        public bool SkipJob { get; }
    }
}
