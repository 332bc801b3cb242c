/*
 * Contract that runs a value-returning delegate under some retry policy and returns its result.
 */
using System;

namespace Welteren.Utils.Common
{
    public interface IRetryStrategy
    {
        T Run<T>(Func<T> action);
    }
}
