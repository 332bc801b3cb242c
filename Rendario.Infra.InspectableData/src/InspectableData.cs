using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Rendario.Infra.InspectableData
{
    /// <summary>
    /// The published parameters of this process, by publisher and key, for inspection.
    /// </summary>
    public static class InspectableDataStore
    {
        private static readonly ConcurrentDictionary<(string Publisher, string Key), object> Values = new ConcurrentDictionary<(string, string), object>();

        /// <summary>
        /// Raised with publisher, key and value each time a value is published, for a monitor that
        /// collects them.
        /// </summary>
        public static event Action<string, string, object> Published;

        internal static void Publish(string publisher, string key, object value)
        {
            Values[(publisher, key)] = value;
            Published?.Invoke(publisher, key, value);
        }

        public static IDictionary<string, object> GetPublished(string publisher) =>
            Values.Where(x => x.Key.Publisher == publisher).ToDictionary(x => x.Key.Key, x => x.Value);
    }

    /// <summary>
    /// A parameter value published under a publisher name; setting Value publishes it again.
    /// </summary>
    public abstract class InspectableParameter<T>
    {
        private T _value;

        protected InspectableParameter(string publisher, string key, T value)
        {
            Publisher = publisher;
            Key = key;
            Value = value;
        }

        public string Publisher { get; }

        public string Key { get; }

        public T Value
        {
            get => _value;
            set
            {
                _value = value;
                InspectableDataStore.Publish(Publisher, Key, value);
            }
        }
    }

    public sealed class InspectableParameterBool : InspectableParameter<bool>
    {
        public InspectableParameterBool(string publisher, string key, bool value) : base(publisher, key, value) { }
    }

    public sealed class InspectableParameterDouble : InspectableParameter<double>
    {
        public InspectableParameterDouble(string publisher, string key, double value) : base(publisher, key, value) { }
    }

    public sealed class InspectableParameterLong : InspectableParameter<long>
    {
        public InspectableParameterLong(string publisher, string key, long value) : base(publisher, key, value) { }
    }

    /// <summary>
    /// Monitors the health of one publisher: while started, its parameters are watched.
    /// </summary>
    public sealed class HealthMonitor : IDisposable
    {
        public string MonitoredPublisher { get; private set; }

        public bool IsMonitoring => MonitoredPublisher != null;

        public void StartMonitor(string publisherName)
        {
            MonitoredPublisher = publisherName;
        }

        public void StopMonitor()
        {
            MonitoredPublisher = null;
        }

        public void Dispose()
        {
            StopMonitor();
        }
    }
}
