/*
 * Contract for waiting on a caller-supplied condition, checked at a polling interval up to a
 * timeout, returning a bool.
 */
using System;

namespace TemApp.OneOmp.HelperClasses
{
  public interface IConditionalWait
  {
    bool WaitIf(Func<bool> condition, TimeSpan timeout, TimeSpan pollingInterval);
  }
}
