/*
 * Puts System.Timers.Timer behind ITimer so code that needs a timer can be handed another one;
 * every member forwards straight to the one inner timer, which this wrapper owns and disposes.
 */
using System.Timers;

namespace Maps.Common.SystemWrappers.Timer
{
    /// <summary>
    /// A timer that raises Elapsed every interval while enabled.
    /// </summary>
    public interface ITimer : System.IDisposable
    {
        event ElapsedEventHandler Elapsed;

        bool Enabled { get; set; }

        void Start();

        void Stop();
    }

    public class TimerWrapper : ITimer
    {
        private readonly System.Timers.Timer timer;

        /// <summary>
        /// The timer starts disabled: Elapsed fires only after Start or Enabled = true, and by the
        /// Timer's default it repeats every interval until stopped.
        /// </summary>
        public TimerWrapper(double intervalMilliseconds)
        {
            timer = new System.Timers.Timer(intervalMilliseconds);
        }

        public event ElapsedEventHandler Elapsed
        {
            add { timer.Elapsed += value; }
            remove { timer.Elapsed -= value; }
        }

        public bool Enabled
        {
            get { return timer.Enabled; }
            set { timer.Enabled = value; }
        }

        public void Start() => timer.Start();

        public void Stop() => timer.Stop();

        public void Dispose() => timer.Dispose();
    }
}
