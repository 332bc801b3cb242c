using System.ComponentModel;
using System.Runtime.Serialization;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// Chemi/SEM plugin settings class.
    /// </summary>
    [DataContract]
    public class ChemiSemSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets/sets whether chemi/sem is enabled.
        /// </summary>
        [DataMember]
        private bool enabled;
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // The event is raised only on a real change, so setting the same value triggers no
                // listener work.
                if (enabled != value)
                {
                    enabled = value;
                    OnPropertyChanged("Enabled");
                }
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="enabledByDefault">Whether chemi/sem is enabled by default.</param>
        public ChemiSemSettings(bool enabledByDefault)
        {
            // Set on the field so construction raises no PropertyChanged event.
            enabled = enabledByDefault;
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
