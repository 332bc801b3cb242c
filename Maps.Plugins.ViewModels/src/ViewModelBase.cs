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

        public bool IsDisposed { get; private set; }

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

        /// <summary>
        /// Reads the stage point a viewer context menu passes as its command parameter: "x;y" (or
        /// "x,y" / "x y"), numbers in the invariant culture.
        /// </summary>
        protected Rendario.Types.PointD ParseCommandParameter(string parameter)
        {
            var parts = parameter.Split(new[] { ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return new Rendario.Types.PointD(double.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture),
                                             double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture));
        }

        private readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();

        /// <summary>
        /// The value a property keeps with Set, or the type's default before it is set.
        /// </summary>
        protected T Get<T>([CallerMemberName] string propertyName = null)
        {
            return values.TryGetValue(propertyName, out var value) ? (T)value : default(T);
        }

        protected bool Set<T>(T value, [CallerMemberName] string propertyName = null)
        {
            if (!values.TryGetValue(propertyName, out var old) || !Equals(old, value))
            {
                values[propertyName] = value;
                OnPropertyChanged(propertyName);
                return true;
            }
            return false;
        }
    }
}
