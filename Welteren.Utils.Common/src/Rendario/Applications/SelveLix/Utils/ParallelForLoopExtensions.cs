using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Welteren.Utils.Common.Disposable;

namespace Rendario.Applications.SelveLix.Utils
{
    /// <summary>
    /// Helper functions for utilizing multiple threads for looping situations.
    /// </summary>
    public static class ParallelForLoopExtensions
    {
        /// <summary>
        /// Each worker takes every MaxNumThreads-th index starting at its ThreadNumber. With 4
        /// threads, worker 1 runs 1, 5, 9 and so on, so no two workers share an index.
        /// </summary>
        private static void ThreadStart(object data)
        {
            if (!(data is ThreadWorker worker)) return;

            var i = worker.ThreadNumber;
            while (i < worker.UpperBound)
            {
                worker.LoopAction(i);
                i += worker.MaxNumThreads;
            }
        }

        /// <summary>
        /// Runs the first upperBoundExclusive%16 indices one by one, so the unrolled loop always
        /// gets an exact multiple of 16. For 37 that is 5 single calls, then two blocks of 16.
        /// </summary>
        public static void RunForLoopFromZeroWith16wayLoopUnrolling(this int upperBoundExclusive, Action<int> action)
        {
            var i = 0;
            for (; i < upperBoundExclusive%16; i++)
            {
                action.Invoke(i);
            }

            // The remaining count is a multiple of 16, so i+15 never passes the bound.
            while (i < upperBoundExclusive)
            {
                action.Invoke(i);
                action.Invoke(i+1);
                action.Invoke(i+2);
                action.Invoke(i+3);
                action.Invoke(i+4);
                action.Invoke(i+5);
                action.Invoke(i+6);
                action.Invoke(i+7);
                action.Invoke(i + 8);
                action.Invoke(i + 9);
                action.Invoke(i + 10);
                action.Invoke(i + 11);
                action.Invoke(i + 12);
                action.Invoke(i + 13);
                action.Invoke(i + 14);
                action.Invoke(i + 15);
                i += 16;
            }
        }

        /// <summary>
        /// Runs the for loop sequentially for small upper bounds, otherwise in parallel.
        /// </summary>
        /// <param name="upperBound"></param>
        /// <param name="action"></param>
        /// <param name="upperBoundHintForParallelExecution"></param>
        /// <param name="innerLoopIterationsHint">Set this if the amount of work per iteration is low and many iterations are executed. This will reduce the overhead and increase throughput. As an example, for MSI imaging with the pixel size resolution of 640x400 (where we not only gather the x/y/z but also the EPMA values), we have a upper bound of 256,000 iterations. Since gathering the x/y/z and EPMA is cheap work that doesn't take a lot of computations, so set the inner loop iteration to ~100 iterations yielding about 25600 'outer' loop iterations.</param>
        public static void RunForLoopInParallelInReleaseModeButSequentiallyInDebugMode(int upperBound, Action<int> action,
            int upperBoundHintForParallelExecution = 2, int innerLoopIterationsHint = 1)
        {
            // We special case 1 and 2 because it was noticed with our testing that the TPL overhead took 70+ms for 2 - 3 iterations which is faster sequentially.
            if (upperBound == 1)
            {
                // A bound of zero or less falls through to the checks below and runs nothing.
                action.Invoke(0);
                return;
            }
            if (upperBound == 2)
            {
                action.Invoke(0);
                action.Invoke(1);
                return;
            }
            // Default hint is 2, and bounds 1 and 2 are already handled, so by default every bound
            // of 3 or more goes parallel.
            if (upperBound < upperBoundHintForParallelExecution)
            {
               for (var i = 0; i < upperBound; i++)
                    action.Invoke(i);

               return;
               
            }

            RunForLoopInParallelInReleaseModeButSequentiallyInDebugModeImpl(upperBound, action, innerLoopIterationsHint);
        }

        /// <summary>
        ///     Runs an action over the range 0 - <paramref name="upperBound" />. The <paramref name="action" />
        ///     parameter is the loop index. The iterations are interleaved over (number of threads - 1) new
        ///     threads plus the calling thread, all running at the lowest priority. Once the work is complete,
        ///     we wait for each thread to terminate.
        /// </summary>
        /// <param name="upperBound">The iteration range [0, upperBound)</param>
        /// <param name="action">The action to perform</param>
        /// <param name="optionalThreadName"></param>
        /// <param name="maxThreads">If zero or less defaults to number of cores.</param>
        /// <param name="upperBoundHintForParallelExecution"></param>
        public static void RunForLoopInParallelUsingThreads(int upperBound, Action<int> action,
            string optionalThreadName = null, int maxThreads = 0, int upperBoundHintForParallelExecution = 32)
        {
            // If the upperBound is small, just do it sequentially.
            if (upperBound < upperBoundHintForParallelExecution)
            {
                // Below the hint, a single worker with stride 1 runs every index in order on the
                // calling thread.
                ThreadStart(
                    new ThreadWorker
                        {
                            ThreadNumber = 0,
                            MaxNumThreads = 1,
                            UpperBound = upperBound,
                            LoopAction = action
                        }
                );
                return;
            }

            // ProcessorCount should get the total number of cores on the system
            var cores = Environment.ProcessorCount;
            // Never plans more threads than there are iterations.
            var m = Math.Min(cores, upperBound);

            // deliberately use a space at the end to make it read better (given the way it is used in the method)
            if (optionalThreadName == null)
                optionalThreadName = "Parallel For Loop Thread";
            if (!optionalThreadName.EndsWith(" "))
                optionalThreadName += " ";

            // A caller-given maxThreads is used as is, even when it exceeds the core count or the
            // iteration count.
            if (maxThreads <= 0)
                maxThreads = Math.Max(1, m);
            // The calling thread is the last worker, so one fewer thread is created. With
            // maxThreads 6, five threads get numbers 0 to 4 and the caller takes 5.
            var numberThreadsToCreate = maxThreads - 1;
            var threads = new List<Thread>(numberThreadsToCreate);

            for (var i = 0; i < numberThreadsToCreate; i++)
            {
                // developer/thread name will look like 'Parallel For Loop Thread  (1/6)'
                var currentThread =
                    new Thread(ThreadStart)
                    {
                        Name = $"{optionalThreadName} ({i + 1}/{maxThreads})",
                        Priority = ThreadPriority.Lowest
                    };
                currentThread.Start(new ThreadWorker
                {
                    ThreadNumber = i,
                    MaxNumThreads = maxThreads,
                    UpperBound = upperBound,
                    LoopAction = action
                });
                threads.Add(currentThread);
            }

            // run the calling thread at the lowest priority while it takes its share of the work
            using (new ThreadPriorityIdle(ThreadPriority.Lowest))
            {
                // use the main thread to run the last thread since we have (processor count - 1) threads running
                ThreadStart(new ThreadWorker
                {
                    ThreadNumber = numberThreadsToCreate,
                    MaxNumThreads = maxThreads,
                    UpperBound = upperBound,
                    LoopAction = action
                });
            }
            // Returns only after every worker has finished. An exception thrown in a created
            // thread is not passed back to this caller.
            threads.ForEach((t) => t.Join());
        }


        /// <summary>
        /// Per-thread loop parameters passed as the single object argument to ThreadStart.
        /// </summary>
        private sealed class ThreadWorker
        {
            public int UpperBound;
            public int MaxNumThreads;
            public int ThreadNumber;

            public Action<int> LoopAction;
        }

        /// <summary>
        /// Groups iterations into chunks so each Parallel.For step does more work. With 256,000
        /// iterations and a hint of 100, there are 2,560 outer steps.
        /// </summary>
        private static void RunForLoopInParallelInReleaseModeButSequentiallyInDebugModeImpl(int upperBound, Action<int> action, int innerLoopIterationsHint = 1)
        {
            if (innerLoopIterationsHint <= 0)
                innerLoopIterationsHint = 1;

            // consider this the number of 'outer' loop iterations
            var loopBound = (int) Math.Ceiling(upperBound / (double) innerLoopIterationsHint);

            // only run the inner loop if the hint is above 1
            Action<int> innerLoopAction = innerLoopIterationsHint == 1
                ? action
                : (outerLoopIndex) =>
                {
                    RunInnerLoop(upperBound, action, innerLoopIterationsHint, outerLoopIndex);
                };

            // runs the outer loop via the TPL
            Parallel.For(0, loopBound, new ParallelOptions {MaxDegreeOfParallelism = Environment.ProcessorCount}, 
                () => new ThreadPriorityIdle(ThreadPriority.Lowest),
                (i, loopState, tpi) =>
                {
                    innerLoopAction(i);
                    return tpi;
                },
                (tp) => tp.Dispose());
        }

        private static void RunInnerLoop(int upperBound, Action<int> action, int innerLoopIterations, int outerLoopIndex)
        {
            var i = outerLoopIndex * innerLoopIterations;

            // Caps the last chunk at upperBound. For outer index 10 with a chunk of 100 and a
            // bound of 1,005, it runs 1,000 to 1,004.
            var max = Math.Min(upperBound, (outerLoopIndex + 1) * innerLoopIterations);

            for (var index = i; index < max; index++)
            {
                action(index);
            }
        }

        /// <summary>
        /// Always runs through Parallel.ForEach, even for a few items. A cancelled token makes
        /// Parallel.ForEach throw OperationCanceledException.
        /// </summary>
        public static void RunForEachInParallelInReleaseModeButSequentiallyInDebugMode<T>(this IEnumerable<T> enumeration, Action<T> action, CancellationToken? cancellationToken = null, int maxThreads = 0)
        {
            if (maxThreads <= 0)
                maxThreads = Environment.ProcessorCount;

            var parallelOptions = cancellationToken == null
                ? new ParallelOptions {MaxDegreeOfParallelism = maxThreads}
                : new ParallelOptions {MaxDegreeOfParallelism = maxThreads, CancellationToken = cancellationToken.Value};

            Parallel.ForEach(enumeration, parallelOptions, 
                () => new ThreadPriorityIdle(ThreadPriority.Lowest),
                (item, loopState, tpi) =>
                {
                    action(item);
                    return tpi;
                }, 
                (tp) => tp.Dispose());
        }

        public static void RunForEachInParallelInReleaseModeButSequentiallyInDebugMode<T>(this ICollection<T> collection, Action<T> action, CancellationToken? cancellationToken = null, int maxThreads = 0, int maximumCollectionSizeForSequentialExecution = 4)
        {
            if (maxThreads <= 0)
                maxThreads = Environment.ProcessorCount;

            // Small collections run in order on the calling thread and ignore the cancellation
            // token.
            if (collection.Count <= maximumCollectionSizeForSequentialExecution)
            {
                foreach(var t in collection)
                    action(t);

                return;
            }

            var parallelOptions = cancellationToken == null
                ? new ParallelOptions {MaxDegreeOfParallelism = maxThreads}
                : new ParallelOptions {MaxDegreeOfParallelism = maxThreads, CancellationToken = cancellationToken.Value};

            Parallel.ForEach(collection, parallelOptions,
                () => new ThreadPriorityIdle(ThreadPriority.Lowest),
                (item, loopState, tpi) =>
                {
                    action(item);
                    return tpi;
                },
                (tp) => tp.Dispose());
        }
    }
}
