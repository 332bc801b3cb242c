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

        private readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();

        /// <summary>
        /// The value a property keeps with Set, or the type's default before it is set.
        /// </summary>
        protected T Get<T>([CallerMemberName] string propertyName = null)
        {
            return values.TryGetValue(propertyName, out var value) ? (T)value : default(T);
        }

        protected void Set<T>(T value, [CallerMemberName] string propertyName = null)
        {
            if (!values.TryGetValue(propertyName, out var old) || !Equals(old, value))
            {
                values[propertyName] = value;
                OnPropertyChanged(propertyName);
            }
        }
    }
}
