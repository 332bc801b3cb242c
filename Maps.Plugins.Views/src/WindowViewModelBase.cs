using System;
using System.Windows.Input;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.ViewModels;

namespace Maps.Plugins.Views.Services.DialogFactoryService.Dialogs
{
    /// <summary>
    /// View model of a window the dialog factory shows: title, content, how it is shown, and the
    /// hide and close requests the window follows.
    /// </summary>
    public abstract class WindowViewModelBase : ViewModelBase, IWindowViewModelBase
    {
        private string title;

        protected WindowViewModelBase()
        {
            CloseCommand = new MapsCommand(_ => Close(), _ => AllowClosing, nameof(CloseCommand));
        }

        public event EventHandler Closing;

        public event EventHandler Closed;

        public event EventHandler HideRequested;

        public string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                    title = value;
                    OnPropertyChanged(nameof(Title));
                }
            }
        }

        public IViewModel Content { get; set; }

        public bool IsSynchronous { get; set; }

        public abstract bool IsModal { get; set; }

        public bool AllowClosing { get; set; } = true;

        public bool IsClosing { get; private set; }

        public bool IsClosed { get; set; }

        public ICommand CloseCommand { get; }

        public void Hide()
        {
            HideRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises Closing for the window to close, then Closed.
        /// </summary>
        public void Close()
        {
            IsClosing = true;
            Closing?.Invoke(this, EventArgs.Empty);
            IsClosed = true;
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }
}
