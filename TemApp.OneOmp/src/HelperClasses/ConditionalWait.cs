/*
 * Checks a condition repeatedly, waiting one polling interval between checks, until it turns false
 * (returns true) or the timeout's token fires during a wait (returns false).
 */
using System;
using System.Threading;

namespace TemApp.OneOmp.HelperClasses
{
    public class ConditionalWait : IConditionalWait
    {
        public bool WaitIf(Func<bool> condition, TimeSpan timeout, TimeSpan pollingInterval)
        {
            using (var cancellationTokenSource = new CancellationTokenSource(timeout))
            {
                while (condition())
                {
                    if (cancellationTokenSource.Token.WaitHandle.WaitOne(pollingInterval))
                        return false;
                }
                return true;
            }
        }
    }
}
