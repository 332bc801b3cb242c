/*
 * Base for WPF commands whose work runs as a task: subclasses supply CanExecute and ExecuteAsync,
 * and the explicit ICommand members call them. Each Execute keeps its task in runningTasks until
 * the task ends. Every add or remove triggers a WPF requery of CanExecute, so bound controls
 * update when work starts and finishes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels
{
    public abstract class AsyncCommand : ICommand
    {
        #region Public Constructors

        protected AsyncCommand()
        {
            runningTasks = new ObservableCollection<Task>();
            runningTasks.CollectionChanged += OnRunningTasksChanged;
        }

        #endregion Public Constructors

        #region Private Fields

        private readonly ObservableCollection<Task> runningTasks;

        #endregion Private Fields

        #region Public Properties

        public IEnumerable<Task> RunningTasks => runningTasks;

        #endregion Public Properties

        #region Public Methods

        public abstract bool CanExecute();

        public abstract Task ExecuteAsync();

        #endregion Public Methods

        #region Public Events

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        #endregion Public Events

        #region Private Methods

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute();
        }

        /// <summary>
        /// Task.Run moves ExecuteAsync off the calling thread; because the method is async void, an
        /// exception from the awaited task is rethrown on the captured context, but finally still
        /// removes the task.
        /// </summary>
        async void ICommand.Execute(object parameter)
        {
            var task = Task.Run(ExecuteAsync);
            runningTasks.Add(task);
            try
            {
                await task;
            }
            finally
            {
                runningTasks.Remove(task);
            }
        }

        private void OnRunningTasksChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CommandManager.InvalidateRequerySuggested();
        }



        #endregion Private Methods
    }
}
