/*
 * Turns a parameter set, grouped by value type, into inspectable bool, double or long parameters
 * for one publisher, then starts a HealthMonitor for that publisher. The setters then change those
 * parameters' values. StartHealthMonitoring must run before any setter: the three dictionaries are
 * filled only there, and setting a key they lack throws KeyNotFoundException. parametersLock
 * guards the dictionaries while they are built and while values are set. Dispose disposes only the
 * monitor.
 */
using System;
using System.Collections.Generic;
using Rendario.Infra.InspectableData;

namespace Rendario.Applications.Common.Services
{
    /// <summary>
    /// Publishes the parameters of one publisher as inspectable data and starts the health monitor
    /// on that publisher. Only the keys of the parameter set given at construction are known; each
    /// starts with its declared value when monitoring starts.
    /// </summary>
    public class HealthMonitoringService : IHealthMonitoringService, IDisposable
    {
        private readonly string publisherName;
        /// <summary>
        /// The outer key is the value type, and the inner dictionary maps each parameter name to
        /// its initial value. Any type other than bool or double goes to the long branch.
        /// </summary>
        private readonly Dictionary<Type, Dictionary<string, object>> parameterSet;
        private readonly HealthMonitor healthMonitor = new HealthMonitor();
        private readonly Dictionary<string, InspectableParameterBool> boolParameters = new Dictionary<string, InspectableParameterBool>();
        private readonly Dictionary<string, InspectableParameterDouble> doubleParameters = new Dictionary<string, InspectableParameterDouble>();
        private readonly Dictionary<string, InspectableParameterLong> longParameters = new Dictionary<string, InspectableParameterLong>();
        private readonly object parametersLock = new object();

        public HealthMonitoringService(string publisherName, Dictionary<Type, Dictionary<string, object>> parameterSet)
        {
            this.publisherName = publisherName;
            this.parameterSet = parameterSet;
        }

        public void StartHealthMonitoring()
        {
            lock (parametersLock)
            {
                foreach (var typeParameters in parameterSet)
                {
                    foreach (var parameter in typeParameters.Value)
                    {
                        if (typeParameters.Key == typeof(bool))
                        {
                            // The indexer assignment means a second StartHealthMonitoring replaces
                            // the parameter objects for the same key instead of throwing. A
                            // non-bool value here fails the cast with InvalidCastException.
                            boolParameters[parameter.Key] = new InspectableParameterBool(publisherName, parameter.Key, (bool)parameter.Value);
                        }
                        else if (typeParameters.Key == typeof(double))
                        {
                            doubleParameters[parameter.Key] = new InspectableParameterDouble(publisherName, parameter.Key, Convert.ToDouble(parameter.Value));
                        }
                        else
                        {
                            // Types are compared exactly, so a typeof(int) group lands here too,
                            // and Convert.ToInt64 turns int 5 into 5L. A non-numeric string throws
                            // FormatException.
                            longParameters[parameter.Key] = new InspectableParameterLong(publisherName, parameter.Key, Convert.ToInt64(parameter.Value));
                        }
                    }
                }
            }

            // Runs outside the lock, after every parameter object exists.
            healthMonitor.StartMonitor(publisherName);
        }

        public void SetDoubleParameter(string key, double value)
        {
            lock (parametersLock)
            {
                Registered(doubleParameters, key).Value = value;
            }
        }

        public void SetLongParameter(string key, int value)
        {
            lock (parametersLock)
            {
                Registered(longParameters, key).Value = value;
            }
        }

        public void SetBoolParameter(string key, bool value)
        {
            lock (parametersLock)
            {
                Registered(boolParameters, key).Value = value;
            }
        }

        public void Dispose()
        {
            healthMonitor.Dispose();
        }

        /// <summary>
        /// Looks only in the one typed dictionary it is given. A key registered under another type,
        /// such as a bool key passed to SetDoubleParameter, also throws.
        /// </summary>
        private T Registered<T>(Dictionary<string, T> parameters, string key)
        {
            if (!parameters.TryGetValue(key, out var parameter))
            {
                throw new KeyNotFoundException($"Parameter '{key}' is not registered for publisher '{publisherName}'.");
            }

            return parameter;
        }
    }
}
