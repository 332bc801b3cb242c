/*
 * Holds per-project plugin settings as a data contract serialized with object references
 * preserved, and announces changes through INotifyPropertyChanged so listeners can react.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// Chemi/SEM plugin project settings class.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ChemiSemProjectSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ChemiSemProjectSettings()
        {
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call skips raising the event when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
