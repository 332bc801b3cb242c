using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Rendario.Applications.Common
{
    /// <summary>
    /// Base of objects that tell when one of their properties changed.
    /// </summary>
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
