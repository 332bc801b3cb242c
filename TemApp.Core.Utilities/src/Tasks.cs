using System;

namespace TemApp.Core.Utilities.Tasks
{
    /// <summary>
    /// Outcome of an operation: success, or failure with a message.
    /// </summary>
    public class Result
    {
        public Result(bool succeeded, string message = null)
        {
            Succeeded = succeeded;
            Message = message;
        }

        public bool Succeeded { get; }

        public string Message { get; }

        public static Result Ok() => new Result(true);

        public static Result Failed(string message) => new Result(false, message);

        public static Result<T> Ok<T>(T value) => new Result<T>(true, value);

        public static Result<T> Failed<T>(string message) => new Result<T>(false, default(T), message);

        public override string ToString() => Succeeded ? "Succeeded" : "Failed: " + Message;
    }

    /// <summary>
    /// Outcome of an operation that yields a value when it succeeds.
    /// </summary>
    public class Result<T> : Result
    {
        public Result(bool succeeded, T value, string message = null) : base(succeeded, message)
        {
            Value = value;
        }

        public T Value { get; }
    }

    public static class Retry
    {
        /// <summary>
        /// Polls the predicate every interval until it holds or the timeout passes.
        /// </summary>
        public static bool RetryUntil<T>(this T subject, Func<T, bool> predicate, TimeSpan timeout, TimeSpan pollInterval)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (true)
            {
                if (predicate(subject)) return true;
                if (watch.Elapsed >= timeout) return false;
                System.Threading.Thread.Sleep(pollInterval);
            }
        }

        /// <summary>
        /// Runs the action until it throws no exception of the given type, at most retries times;
        /// the last failure is thrown on.
        /// </summary>
        public static void UntilNoException(Action action, Type exceptionType, int retries, TimeSpan interval,
            Action<string> onRetry = null, Action<string> onLastFailure = null)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    action();
                    return;
                }
                catch (Exception e) when (exceptionType.IsInstanceOfType(e))
                {
                    if (attempt >= retries)
                    {
                        onLastFailure?.Invoke(e.Message);
                        throw;
                    }
                    onRetry?.Invoke(e.Message);
                    System.Threading.Thread.Sleep(interval);
                }
            }
        }
    }
}
