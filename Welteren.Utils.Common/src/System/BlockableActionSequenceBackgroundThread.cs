using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Welteren.Utils.Common.System
{
    /// <summary>
    /// Used to have an easily managed background thread that runs a series of actions.  
    /// The actions will run one at a time serially until all the actions have been performed,
    /// and each action must be triggered by calling Step() by another thread.
    /// Each action can also be waited on by any other thread, including the one that calls Step().
    /// </summary>
    public class BlockableActionSequenceBackgroundThread : IDisposable
    {
        /// <summary>
        /// Runs a fixed list of actions on its own thread, each one released by a Step call, so
        /// tests can control the pacing of another thread.
        /// </summary>
        private readonly List<SingleAction> _workSteps;

        /// <summary>
        /// Incremented only by the worker thread.
        /// </summary>
        private volatile int _actionsCompleteCount = 0;

        private readonly Thread _workerThread;
        private readonly AutoResetEvent _nextActionTrigger = new AutoResetEvent(false);
        private readonly ManualResetEvent _disposeRequested = new ManualResetEvent(false);

        public BlockableActionSequenceBackgroundThread(IEnumerable<Action> workSteps, string backgrounrThreadName = "BackgroundBlockableThread")
        {
            _workSteps = workSteps.Select(x => new SingleAction(x)).ToList();
            _workerThread = new Thread(() =>
            {
                Thread.CurrentThread.Name = backgrounrThreadName;
                Thread.CurrentThread.IsBackground = true;
                // Pre-sets the trigger so the first step runs without a Step call; each later step
                // needs one.
                _nextActionTrigger.Set();
                RunSteps();
            });
        }

        public void StartSteps()
        {

            _workerThread.Start();
        }

        private void RunSteps()
        {


            foreach (var workStep in _workSteps)
            {

                //block until we're good to step
                var waitResult = WaitHandle.WaitAny(new WaitHandle[] { _disposeRequested, _nextActionTrigger });
                if (waitResult == 0)
                {
                    //dispose was called return everything.
                    return;
                }

                try
                {
                    // Exceptions are stored on the step instead of ending the thread, so later
                    // steps can still run.
                    workStep.Action();
                }
                catch (Exception e)
                {
                    //store this exception for whoever is waiting, this shouldn't break the background thread.
                    workStep.ExceptionThrown = e;
                }
                // Set after the exception is stored so waiters always see it.
                workStep.CompletedEvent.Set();

                _actionsCompleteCount++;
            }
        }
        /// <returns>A task that will block.  The test's await will not return until this action sequence step has been completed (or an exception was thrown).  Can be called once per sequence step.</returns>
        public Task WaitForActionTask(int sequenceNumber)
        {
            // Runs the wait on a pool thread; a stored exception faults the returned task.
            return Task.Factory.StartNew(() =>
            {
                var exceptionFromOtherThread = WaitForAction(sequenceNumber);
                if (exceptionFromOtherThread != null)
                {
                    //if we got an exception from the other thread, throw it on this thread.
                    throw exceptionFromOtherThread;
                }
            });
        }

        /// <summary>
        /// Convenience method for getting the exception the back ground thread threw, see the other WaitForActionTask for how to get exceptions out.
        /// This can only be called once per sequence step.
        /// </summary>
        /// <param name="sequenceNumber"></param>
        /// <returns></returns>
        public Exception WaitForAction(int sequenceNumber)
        {
            // Blocks forever if the step never runs, for example after Dispose; an out-of-range
            // number throws ArgumentOutOfRangeException.
            _workSteps[sequenceNumber].CompletedEvent.WaitOne();
            return _workSteps[sequenceNumber].ExceptionThrown;
        }

        /// <summary>
        /// Allows the continuation of the next action in the sequence.  
        /// </summary>
        public void Step()
        {
            // The trigger is auto-reset, so several Step calls before the worker waits count as
            // one.
            _nextActionTrigger.Set();
        }


        private class SingleAction
        {
            public Action Action { get; private set; }
            public ManualResetEvent CompletedEvent { get; private set; }
            public Exception ExceptionThrown { get; set; }

            public SingleAction(Action action)
            {
                Action = action;
                CompletedEvent = new ManualResetEvent(false);
                ExceptionThrown = null;
            }
        }

        public void Dispose()
        {
            _disposeRequested.Set();
            // Join on an unstarted thread would throw, so handles are left alone then.
            if (_workerThread.ThreadState != ThreadState.Unstarted)
            {
                // Handles are disposed only if the worker exits within 500 ms, so a stuck action
                // never meets a disposed event.
                bool finished = _workerThread.Join(500);
                if (finished)
                {
                    _nextActionTrigger.Dispose();
                    _workSteps.ForEach(w => { w.CompletedEvent.Dispose(); });
                }
            }
        }
    }
}
