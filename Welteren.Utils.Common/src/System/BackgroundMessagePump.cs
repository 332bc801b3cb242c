using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Welteren.Utils.Common.System
{
    /// <summary>
    /// Executes work queued as actions one by one in a background thread.
    /// Strictly speaking this class is not a message pump, it doesn't distinguish work to be done by the current thread and background thread, but whatever.
    /// </summary>
    public class BackgroundMessagePump
    {
        /// <summary>
        /// Queue access is guarded by _lockObj; _wakeUp signals new work, _doingNothing signals an
        /// idle worker.
        /// </summary>
        private readonly Queue<Action> _actions = new Queue<Action>();
        private readonly ManualResetEvent _wakeUp = new ManualResetEvent(false);
        private readonly ManualResetEvent _doingNothing = new ManualResetEvent(true);
        private readonly object _lockObj = new object();

        private volatile bool _finished;
        private Thread _thread;

        public void Start()
        {
            _thread = new Thread(Run);
            _thread.Name = "Background Message Pump";
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// Runs on the worker thread started by Start; actions run one at a time in queue order.
        /// </summary>
        public void Run()
        {
            foreach (Action action in GetActions())
            {
                _doingNothing.Reset();
                try
                {
                    action();
                }
                catch (Exception)
                {
                    // A failing action must not end the worker thread; the next queued action still runs.
                }
            }
            _doingNothing.Set();
        }

        IEnumerable<Action> GetActions()
        {
            while (!_finished)
            {
                // The count is read inside the lock; the event wait below covers the case where
                // work arrives after this check.
                bool empty;
                lock (_lockObj)
                {
                    empty = _actions.Count == 0;
                    if (empty)
                        _doingNothing.Set();
                }
                if (empty)
                {
                    _wakeUp.WaitOne();
                }
                if (!_finished)
                {
                    Action toExecute;
                    lock (_lockObj)
                    {
                        toExecute = _actions.Dequeue();
                        // Resetting inside the lock after dequeuing means a later AddWork set is
                        // not lost, but with items still queued the next loop skips the wait on
                        // the count check.
                        _wakeUp.Reset();
                    }

                    yield return toExecute;
                }
            }
        }

        public Task StopAsync()
        {
            // Work still queued when this is called is dropped; the current action is allowed to
            // finish.
            _finished = true;
            _wakeUp.Set();
            return Task.Run(() => { _thread.Join(); });
        }

        public void AddWork(Action action)
        {
            lock (_lockObj)
            {
                _actions.Enqueue(action);
                _doingNothing.Reset();
                _wakeUp.Set();
            }
        }

        public void BlockUntilEmpty()
        {
            // Returns immediately if no work has ever been added, because the event starts
            // signalled.
            _doingNothing.WaitOne();
        }
    }
}
