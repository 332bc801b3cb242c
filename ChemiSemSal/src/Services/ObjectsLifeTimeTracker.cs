/*
 * Keeps a registry of live objects with the UTC time each was created. While at least one object
 * is registered, it logs the list at debug level once a minute. The timer handler is attached and
 * the timer started when the first object arrives, and both are undone when the last one leaves,
 * so only one subscription exists at a time. Each object's creation and disposal must be reported
 * exactly once, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;

namespace ChemiSemSal.Services
{
    internal static class ObjectsLifeTimeTracker
    {
        private static readonly object _mutex = new object();
        private static readonly Dictionary<object, DateTime> _liveObjects = new Dictionary<object, DateTime>();
        private static readonly Timer _savingTimer = new Timer
        {
            Interval = TimeSpan.FromMinutes(1).TotalMilliseconds,
            AutoReset = true,
        };

        public static void NotifyObjectCreated(object obj)
        {
            lock (_mutex)
            {
                // An empty registry means the timer is idle. The duplicate check is skipped here
                // because nothing is registered yet.
                if (!_liveObjects.Keys.Any())
                {
                    _savingTimer.Elapsed += SavingTimer_Elapsed;
                    _savingTimer.Start();
                }
                else if (_liveObjects.ContainsKey(obj))
                {
                    throw new InvalidOperationException($"Object '{obj.GetType()}' creation was already notified.");
                }

                _liveObjects.Add(obj, DateTime.UtcNow);
            }
        }
        
        public static void NotifyObjectDisposed(object obj)
        {
            lock (_mutex)
            {
                if (!_liveObjects.Keys.Contains(obj))
                {
                    throw new InvalidOperationException($"Object '{obj.GetType()}' was already disposed or it's creation was not notified.");
                }

                _liveObjects.Remove(obj);
                if (!_liveObjects.Keys.Any())
                {
                    _savingTimer.Stop();
                    _savingTimer.Elapsed -= SavingTimer_Elapsed;
                }
            }
        }

        private static void SavingTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Dictionary<object, DateTime> objects;
            lock(_mutex)
            {
                // Copies the entries under the lock so the message is built and logged without
                // holding it. The handler runs on a timer thread.
                objects = new Dictionary<object, DateTime>(_liveObjects);
            }

            var sb = new StringBuilder();
            sb.AppendLine("Live ChemiSemSal objects:");
            foreach (var pair in objects)
            {
                sb.AppendLine($"'{pair.Key.GetType().Name}' created at '{pair.Value}'.");
            }

            LoggingService.Debug(sb.ToString());
        }
    }
}
