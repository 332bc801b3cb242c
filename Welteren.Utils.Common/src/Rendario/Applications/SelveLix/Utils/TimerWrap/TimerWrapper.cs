/*
 * Wraps a System.Timers.Timer as a one-shot timer that can be restarted. When the interval
 * elapses, the timer stops itself and raises TimerLapsed once.
 */
using System;
using System.Timers;

namespace Rendario.Applications.SelveLix.Utils.TimerWrap
{
    public class TimerWrapper : ITimerWrapper
    {
        private TimeSpan timeout = TimeSpan.FromSeconds(1);

        private Timer internalTimer;

        public TimerWrapper()
        {
            InitializeWrappedTimer();
        }

        public TimerWrapper(int timoutMs)
        {
            this.timeout = TimeSpan.FromMilliseconds(timoutMs);
            InitializeWrappedTimer();
        }

        public event Action TimerLapsed;

        public void Start()
        {
            // Stopping first restarts the full interval from now, so repeated Start calls push the
            // deadline back.
            internalTimer.Stop();
            internalTimer.Start();
        }

        private void InitializeWrappedTimer()
        {
            this.internalTimer = new Timer(this.timeout.TotalMilliseconds);
            this.internalTimer.Elapsed += (o, e) =>
            {
                // Stopping before raising gives one event for each Start instead of a repeating
                // one.
                this.internalTimer.Stop();
                this.TimerLapsed?.Invoke();
            };
        }
    }
}
