using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using Maps.Plugins.Interfaces.Services;
using Maps.LoggingService;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Holds serializable values in a dictionary instead of properties.
    /// This way new values can be added from version to version without breaking deserialization.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SerializablePropertiesBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Dictionary holding the properties.
        /// </summary>
        [DataMember]
        private Dictionary<string, object> properties = new Dictionary<string, object>();

        /// <summary>
        /// Gets a property.
        /// </summary>
        /// <typeparam name="T">Type of the property.</typeparam>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Value of the property.</returns>
        protected dynamic Get<T>([CallerMemberName] string propertyName = null)
        {
            // Values are keyed by the calling member's name. Stored values are returned as they
            // are, with no conversion to T.
            if (properties.TryGetValue(propertyName, out object value))
            {
                return value;
            }
            else
            {
                // Missing value types get their default value, for example false or 0, so callers
                // never unbox null.
                if (typeof(T).IsValueType)
                {
                    return Activator.CreateInstance(typeof(T));
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Sets a property.
        /// </summary>
        /// <typeparam name="T">Type of the property.</typeparam>
        /// <param name="newValue">New value of the property.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>True if the property has changed.</returns>
        protected bool Set<T>(T newValue, [CallerMemberName] string propertyName = null)
        {
            // Comparing with the current value means an equal write raises no PropertyChanged and
            // stores nothing. Writing a default value to a missing key is not stored either.
            T oldValue = Get<T>(propertyName);
            if (!EqualityComparer<T>.Default.Equals(newValue, oldValue))
            {
                properties[propertyName] = newValue;
                OnPropertyChanged(propertyName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called after the object has been deserialized. Calls Initialize().
        /// </summary>
        /// <param name="context">Context.</param>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // A DataContract deserializer does not run field initializers, so properties can be
            // null until Initialize runs here.
            Initialize();
        }

        /// <summary>
        /// Flushes the value parameters of a given acquisition unit to a log string.
        /// </summary>
        /// <param name="leading">Optional string to be added in front of each line.</param>
        /// <returns>Log string.</returns>
        protected string FlushParametersLog(string leading = "")
        {
            var sb = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in properties)
            {
                sb.Append(leading + "\t" + pair.Key + ":");
                if (pair.Value is SerializablePropertiesBase serializablePropertiesBase)
                {
                    sb.AppendLine();
                    // Nested parameter objects are printed with one more tab of indentation for
                    // each level.
                    sb.Append(serializablePropertiesBase.FlushParametersLog(leading + "\t"));
                }
                else if (pair.Value is System.Collections.IEnumerable list)
                {
                    foreach (var item in list)
                    {
                        sb.Append($" {item};");
                    }
                }
                else
                {
                    sb.Append($" {pair.Value ?? "-"}");
                }
                sb.AppendLine();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Called after the object has been deserialized and before the first Get() or Set(). The dictionary must be initialized here, if it is null.
        /// </summary>
        protected virtual void Initialize()
        {
            // Overrides must call this base method so that the dictionary exists before any Get or
            // Set.
            if (properties == null)
            {
                properties = new Dictionary<string, object>();
            }
        }

        /// <summary>
        /// Event when a property has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Event when a property has changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
