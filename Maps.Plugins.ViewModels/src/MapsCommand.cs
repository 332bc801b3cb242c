/*
 * Provides the plug-ins' ICommand implementations. MapsCommand runs a delegate synchronously and
 * asks an optional predicate whether it may run; its constructors all reduce to the one taking
 * Func<object, bool>, wrapping a parameterless predicate so it ignores the parameter.
 * MapsAsyncCommand awaits a task-returning delegate, sets IsExecuting around it and raises
 * CanExecuteChanged at start and end, so a bound control is disabled while the task runs and
 * enabled again afterwards, even when the task throws.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.ViewModels
{
    /// <summary>
    /// A command of the plug-ins' view models. Without a CanExecute it can always execute; with
    /// logExecution each execution is written to the log under the command's name.
    /// </summary>
    public class MapsCommand : IMapsCommand
    {
        private readonly Action<object> execute;
        private readonly Func<object, bool> canExecute;

        public MapsCommand(Action<object> execute, string name = null, bool logExecution = true)
            : this(execute, (Func<object, bool>)null, name, logExecution)
        {
        }

        public MapsCommand(Action<object> execute, Func<bool> canExecute, string name = null, bool logExecution = true)
            : this(execute, canExecute == null ? null : new Func<object, bool>(_ => canExecute()), name, logExecution)
        {
        }

        public MapsCommand(Action<object> execute, Func<object, bool> canExecute, string name = null, bool logExecution = true)
        {
            this.execute = execute;
            this.canExecute = canExecute;
            Name = name;
            LogExecution = logExecution;
        }

        public string Name { get; }

        public bool LogExecution { get; }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(parameter);
        }

        public virtual void Execute(object parameter)
        {
            // Logging needs both the flag and a name; an unnamed command is never logged, whatever
            // logExecution says.
            if (LogExecution && Name != null)
            {
                Log.Trace(this, "Executing " + Name);
            }
            execute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            // The class never raises this itself; its owner calls it when the predicate's answer
            // may have changed, so bound controls query CanExecute again.
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A command whose work runs as a task; it cannot execute again while that task runs.
    /// </summary>
    public interface IMapsAsyncCommand : IMapsCommand
    {
        bool IsExecuting { get; }

        Task ExecuteAsync(object parameter);
    }

    public class MapsAsyncCommand : IMapsAsyncCommand
    {
        private readonly Func<object, Task> execute;
        private readonly Func<bool> canExecute;

        public MapsAsyncCommand(Func<object, Task> execute, Func<bool> canExecute = null, string name = null, bool logExecution = true)
        {
            this.execute = execute;
            this.canExecute = canExecute;
            Name = name;
            LogExecution = logExecution;
        }

        /// <summary>A synchronous action run on a worker thread.</summary>
        public MapsAsyncCommand(Action<object> execute, Func<bool> canExecute = null, string name = null, bool logExecution = true)
            : this(parameter => Task.Run(() => execute(parameter)), canExecute, name, logExecution)
        {
        }

        /// <summary>
        /// The parameterless action is run on a worker thread through Task.Run, as with the
        /// Action&lt;object&gt; overload, so its code does not run on the calling thread.
        /// </summary>
        public MapsAsyncCommand(Action execute, Func<bool> canExecute = null, string name = null, bool logExecution = true)
            : this(_ => Task.Run(execute), canExecute, name, logExecution)
        {
        }

        /// <summary>
        /// Unlike the Action overloads, the delegate is not wrapped in Task.Run, and with no name
        /// given the command is never logged.
        /// </summary>
        public MapsAsyncCommand(Func<Task> execute, Func<bool> canExecute = null)
            : this(_ => execute(), canExecute)
        {
        }

        public string Name { get; }

        public bool LogExecution { get; }

        public bool IsExecuting { get; private set; }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // While a run is in progress the command refuses to execute whatever the predicate
            // says, so a second click cannot start an overlapping run.
            return !IsExecuting && (canExecute == null || canExecute());
        }

        public async void Execute(object parameter)
        {
            await ExecuteAsync(parameter);
        }

        public async Task ExecuteAsync(object parameter)
        {
            if (LogExecution && Name != null)
            {
                Log.Trace(this, "Executing " + Name);
            }
            IsExecuting = true;
            RaiseCanExecuteChanged();
            try
            {
                await execute(parameter);
            }
            finally
            {
                IsExecuting = false;
                RaiseCanExecuteChanged();
            }
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
