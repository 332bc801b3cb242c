using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.ViewModels
{
    /// <summary>
    /// Base of the plug-ins' view models: property change notification and disposal. Derived
    /// classes release their resources in OnDispose and call the base.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable, IViewModel
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool IsDisposed { get; private set; }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            if (!IsDisposed)
            {
                OnDispose(true);
                IsDisposed = true;
            }
            GC.SuppressFinalize(this);
        }

        protected virtual void OnDispose(bool disposing)
        {
        }
    }
}
