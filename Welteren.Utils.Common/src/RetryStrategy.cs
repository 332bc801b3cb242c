/*
 * Runs a function and retries it after failures that a caller-supplied test marks transient,
 * waiting before each retry. The base class waits a fixed interval, while the exponential subclass
 * multiplies the interval after each wait. The interval is instance state reset at the start of
 * every Run, so Runs on one instance share it.
 */
using System;
using System.Threading;

// adapted from http://msdn.microsoft.com/en-us/library/hh680901(v=pandp.50).aspx#SYP01.%20Topic%201.

namespace Welteren.Utils.Common
{
    public class RetryStrategySettings
    {
        /// <summary>
        /// Number of retries after the first attempt, so a value of 3 allows 4 calls in total.
        /// </summary>
        public int RetryCount;
        public TimeSpan RetryInterval;
    }

    /// <summary>
    /// For Dependency Injection
    /// </summary>
    public class RetryStrategy : IRetryStrategy
    {
        /// <summary>
        /// Retry state lives in the instance; the interval changed by subclasses is restored at the
        /// start of every Run.
        /// </summary>
        private readonly int _retryCount;


        /// <summary>
        /// The interval time between each retry after the first retry
        /// </summary>
        protected TimeSpan _retryInterval;

        private readonly TimeSpan _initialRetryInterval;

        private readonly Func<Exception, bool> _transientExceptionTest;
        private readonly Action<TimeSpan> _retryNotification;

        public RetryStrategy(RetryStrategySettings retryStrategySettings, Func<Exception, bool> transientExceptionTest, Action<TimeSpan> retryNotification)
        {
            _retryCount = retryStrategySettings.RetryCount;
            _retryInterval = retryStrategySettings.RetryInterval;
            _initialRetryInterval = retryStrategySettings.RetryInterval;
            _transientExceptionTest = transientExceptionTest;
            _retryNotification = retryNotification;
        }

        public T Run<T>(Func<T> action)
        {
            T result;
            _retryInterval = _initialRetryInterval;
            // Attempts run from 0 to _retryCount inclusive; attempt 0 calls the action without
            // waiting.
            for (var retryCount = 0; retryCount <= _retryCount; retryCount++)
            {
                try
                {
                    if (retryCount > 0)
                    {
                        // The notification receives the interval that is about to be waited,
                        // before the wait starts.
                        _retryNotification?.Invoke(_retryInterval);
                        WaitBeforeRetry();
                    }
                    result = action();
                }
                catch (Exception ex)
                {
                    // A non-transient exception is rethrown at once, and the last attempt's
                    // exception is rethrown whatever the test says.
                    if (!IsTransient(ex) || retryCount == _retryCount)
                    {
                        throw;
                    }

                    continue;
                }

                return result;
            }

            // Reached only when the loop never runs, which happens for a negative retry count.
            throw new InvalidOperationException();
        }

        protected virtual void WaitBeforeRetry()
        {
            Thread.Sleep(_retryInterval);
        }

        private bool IsTransient(Exception ex)
        {
            return _transientExceptionTest(ex);
        }
    }

    public class RetryStrategyExponential : RetryStrategy
    {
        private readonly int _factor;

        /// <summary>
        /// The factor scales the interval after each wait, e.g. an interval of 1 second and factor
        /// 2 give waits of 1, 2 and 4 seconds over three retries.
        /// </summary>
        public RetryStrategyExponential(RetryStrategySettings retryStrategySettings, int factor, Func<Exception, bool> transientExceptionTest, Action<TimeSpan> retryNotification)
            : base (retryStrategySettings, transientExceptionTest, retryNotification)
        {
            _factor = factor;
        }

        protected override void WaitBeforeRetry()
        {
            Thread.Sleep(_retryInterval);
            // The growth is stored in the shared field, which Run resets to the configured interval
            // at its start.
            _retryInterval = TimeSpan.FromTicks(_retryInterval.Ticks * _factor);
        }
    }
}
