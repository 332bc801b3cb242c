// Stand-in for the microscope system's health monitoring service (not in this tree), which collects
// the health parameters that applications publish: records, in arrival order, each value that the
// watched publisher publishes.
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Infra.InspectableData;

namespace HealthMonitoring
{
    public sealed class HealthMonitoringServiceStandIn : IDisposable
    {
        private readonly string publisherName;
        private readonly List<KeyValuePair<string, object>> received = new List<KeyValuePair<string, object>>();

        public HealthMonitoringServiceStandIn(string publisherName)
        {
            this.publisherName = publisherName;
            InspectableDataStore.Published += OnPublished;
        }

        /// <summary>
        /// The values received so far, key and value, oldest first.
        /// </summary>
        public List<KeyValuePair<string, object>> Received
        {
            get
            {
                lock (received)
                {
                    return received.ToList();
                }
            }
        }

        /// <summary>
        /// The values received for one key, oldest first.
        /// </summary>
        public List<object> ValuesOf(string key) => Received.Where(x => x.Key == key).Select(x => x.Value).ToList();

        public void Dispose()
        {
            InspectableDataStore.Published -= OnPublished;
        }

        private void OnPublished(string publisher, string key, object value)
        {
            if (publisher != publisherName)
            {
                return;
            }

            lock (received)
            {
                received.Add(new KeyValuePair<string, object>(key, value));
            }
        }
    }
}
