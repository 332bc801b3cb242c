/*
 * Publishes named bool, double and long health monitoring values for one publisher, and accepts
 * only names defined under that publisher's key in the local machine registry. The first Set call
 * reads the registry tree into a name list. Each Set validates its key against that list, then
 * updates the stored inspectable parameter or creates one. Each value type keeps its own
 * dictionary, and Dispose clears the list and all the dictionaries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Infra.InspectableData;
using Microsoft.Win32;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;

// ReSharper disable CheckNamespace

namespace TemApp.OneOmp.Misc
{
    public sealed class HealthMonitoringParameters : DisposableObjectBase,
        IHealthMonitoringParameters
    {
        #region Constructor
        public HealthMonitoringParameters(IDisposeStack disposeStack, string publisherName) : base(disposeStack)
        {
            PublisherName = publisherName;
        }
        #endregion

        #region Private properties
        private string PublisherName { get; }
        /// <summary>
        /// The publisher name appears twice in this path, once as the configuration and once as the
        /// component under it.
        /// </summary>
        private string RegistryKey => @"SOFTWARE\Rendario\BrickBox\Configurations\" + PublisherName + @"\Logging\Health Monitoring\Components\" + PublisherName;
        private Dictionary<string, InspectableParameterBool> BoolParameters { get; } = new Dictionary<string, InspectableParameterBool>();
        private Dictionary<string, InspectableParameterDouble> DoubleParameters { get; } = new Dictionary<string, InspectableParameterDouble>();
        private Dictionary<string, InspectableParameterLong> LongParameters { get; } = new Dictionary<string, InspectableParameterLong>();
        /// <summary>
        /// Filled lazily by CheckRegistryForParameter; an empty list means the registry has not
        /// been read yet.
        /// </summary>
        private List<string> RegistryParameterList { get; } = new List<string>();

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                RegistryParameterList.Clear();
                BoolParameters.Clear();
                DoubleParameters.Clear();
                LongParameters.Clear();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Public methodsp

        public void SetBoolParameter(string key, bool value)
        {
            CheckRegistryForParameter(key);

            // A key seen before keeps its parameter object and only its value changes; the first
            // call creates the object with the given value. The dictionaries are separate, so one
            // key can exist under more than one type.
            if (BoolParameters.ContainsKey(key))
            {
                BoolParameters[key].Value = value;
                return;
            }

            BoolParameters.Add(key, new InspectableParameterBool(PublisherName, key, value));
        }

        public void SetDoubleParameter(string key, double value)
        {
            CheckRegistryForParameter(key);

            if (DoubleParameters.ContainsKey(key))
            {
                DoubleParameters[key].Value = value;
                return;
            }

            DoubleParameters.Add(key, new InspectableParameterDouble(PublisherName, key, value));
        }

        /// <summary>
        /// The int value is stored in a long-typed inspectable parameter.
        /// </summary>
        public void SetLongParameter(string key, int value)
        {
            CheckRegistryForParameter(key);

            if (LongParameters.ContainsKey(key))
            {
                LongParameters[key].Value = value;
                return;
            }

            LongParameters.Add(key, new InspectableParameterLong(PublisherName, key, value));
        }

        #endregion

        #region Private Methods

        public void CheckRegistryForParameter(string key)
        {
            // The registry is read only while the list is empty; because an empty read throws, a
            // failed read is retried on the next call.
            if (RegistryParameterList.Count == 0)
            {
                CreateParameterListFromRegistry();
            }

            if (!RegistryParameterList.Contains(key))
            {
                // An unknown name throws before any parameter is created or changed.
                throw new HealthMonitoringException($@"Parameter '{key}' does not have a registry definition for publisher '{PublisherName}'.");
            }
        }

        private void CreateParameterListFromRegistry()
        {
            RegistryParameterList.Clear();

            // OpenSubKey returns null for a missing key, which AddParameterName ignores, so the
            // empty-list exception below follows.
            using (var registryKey = Registry.LocalMachine.OpenSubKey(RegistryKey))
            {
                AddParameterName(registryKey);
            }

            if (RegistryParameterList.Count == 0)
            {
                throw new HealthMonitoringException($@"Publisher '{PublisherName}' does not have any parameters defined in the registry.");
            }
        }

        /// <summary>
        /// Walks the tree depth first. Only leaf keys whose Type value is the string "Parameter"
        /// contribute, and keys that have subkeys are never checked themselves.
        /// </summary>
        private void AddParameterName(RegistryKey key)
        {
            if (key == null)
            {
                return;
            }

            var subkeys = key.GetSubKeyNames();
            if (subkeys.Length == 0)
            {
                var registryKeyType = (string)key.GetValue(@"Type");
                if (registryKeyType == @"Parameter")
                {
                    // Key names are full paths separated by backslashes, so GetFileName keeps only
                    // the last segment as the parameter name.
                    RegistryParameterList.Add(Path.GetFileName(key.Name));
                }

                return;
            }

            foreach (var subkey in subkeys)
            {
                var registryKey = key.OpenSubKey(subkey);
                AddParameterName(registryKey);
            }
        }
        #endregion
    }
}
