/*
 * Delays an action until calls for it stop arriving for a given interval, using one dispatcher
 * timer per action. Each Debounce call for the same delegate restarts its timer. When the timer
 * ticks, the action runs once if its target is a view model that is not disposed, and the timer is
 * then dropped. Loading a project stops and discards every pending timer and blocks new ones until
 * the current project changes. One lock guards the flag and the timer map.
 */
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Windows;
using System.Linq;
using Rendario.Applications.Perseus.Interfaces;
using Maps.Plugins.ViewModels;

namespace Maps.Plugin.ChemiSem.ViewModels.Utils.Implementations
{
    public class Debouncer : IDebouncer
    {
        /// <summary>
        /// Keyed by delegate equality, so repeated calls with the same method on the same target
        /// share one timer.
        /// </summary>
        private readonly Dictionary<Action, DispatcherTimer> timers = new Dictionary<Action, DispatcherTimer>();
        private readonly object debounceLock = new object(); // Lock object for synchronization
        private bool allowDebouncing = true;


        public Debouncer(IProjectService projectService)
        {
            projectService.ProjectLoadBegin += ProjectManager_ProjectLoadBegin;
            projectService.CurrentProjectChanged += ProjectService_CurrentProjectChanged;
        }

        private void ProjectService_CurrentProjectChanged(object sender, CurrentProjectChangedEventArgs e)
        {
            lock (debounceLock) // Lock the entire method
            {
                allowDebouncing = true;
            }
        }

        private void ProjectManager_ProjectLoadBegin(object sender, ProjectLoadBeginEventArgs e)
        {
            lock (debounceLock) // Lock the entire method
            {
                allowDebouncing = false;
                foreach (DispatcherTimer timer in timers.Values.Where((DispatcherTimer t) => t.IsEnabled))
                {
                    timer.Stop();
                }
                timers.Clear();
            }
        }

        public void Debounce(Action action, double interval = 100)
        {
            lock (debounceLock) // Lock for the entire method
            {
                // Calls are ignored while a project is loading or when there is no WPF application
                // dispatcher.
                if (allowDebouncing && Application.Current?.Dispatcher != null)
                {
                    DispatcherTimer timer;
                    if (timers.TryGetValue(action, out timer))
                    {
                        timer.Stop();
                        // Restarting with the new interval pushes the run back; for example, calls
                        // at 0 and 60 ms with a 100 ms interval run once at 160 ms.
                        timer.Interval = TimeSpan.FromMilliseconds(interval);
                    }
                    else
                    {
                        // The lambda captures the timer variable, which is assigned on the next
                        // line before any tick can occur, so the handler receives this timer.
                        EventHandler onTimerElapsed = (sender, args) => OnTimerElapsed(action, timer);
                        timer = new DispatcherTimer(DispatcherPriority.Render, Application.Current.Dispatcher)
                        {
                            Interval = TimeSpan.FromMilliseconds(interval)
                        };
                        timer.Tick += onTimerElapsed;
                        timers.Add(action, timer);
                    }
                    timer.Start();
                }
            }
        }

        private void OnTimerElapsed(Action action, DispatcherTimer timer)
        {
            lock (debounceLock) // Lock for the entire method
            {
                if(allowDebouncing)
                {
                    timer.Stop();
                    // Static lambdas and targets that are not a ViewModelBase are never run, but
                    // the timer is still removed.
                    if (action.Target is ViewModelBase cc && !cc.IsDisposed)
                    {
                        action();
                    }
                    timers.Remove(action); // Remove the timer from the dictionary
                }
            }
        }
    }
}
