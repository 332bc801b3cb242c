/*
 * Two scope guards that lower priority for the lifetime of a using block: one changes only the
 * current thread's priority, the other also the whole process's priority class, and Dispose writes
 * back the values read when the object was created.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Welteren.Utils.Common.Disposable
{
    public sealed class ThreadPriorityIdle : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the priority before
        /// it is changed.
        /// </summary>
        private readonly ThreadPriority _initialPriority = Thread.CurrentThread.Priority;

        public ThreadPriorityIdle(ThreadPriority executionPriority = ThreadPriority.Lowest) =>
            Thread.CurrentThread.Priority = executionPriority;

        /// <summary>
        /// Acts on whichever thread calls it, so dispose on the thread that created the instance.
        /// </summary>
        public void Dispose() => Thread.CurrentThread.Priority = _initialPriority;
    }

    public sealed class ProcessPriorityIdle : IDisposable
    {
        private readonly ProcessPriorityClass _initialProcessPriority = Process.GetCurrentProcess().PriorityClass;

        private readonly ThreadPriority _initialThreadPriority = Thread.CurrentThread.Priority;

        public ProcessPriorityIdle(ProcessPriorityClass newProcessPriority = ProcessPriorityClass.Idle,
            ThreadPriority newThreadPriority = ThreadPriority.Lowest)
        {
            Process.GetCurrentProcess().PriorityClass = newProcessPriority;
            Thread.CurrentThread.Priority = newThreadPriority;
        }

        public void Dispose()
        {
            // The priority class is process-wide, so overlapping instances need disposing in
            // reverse order of creation to end at the first saved value.
            Process.GetCurrentProcess().PriorityClass = _initialProcessPriority;
            Thread.CurrentThread.Priority = _initialThreadPriority;
        }
    }
}
