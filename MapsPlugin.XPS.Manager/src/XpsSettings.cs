/*
 * Plugin options serialized as a data contract. Two instance flags raise PropertyChanged only when
 * their value actually changes. Two static chart values are read once, when the type is first
 * used. The static constructor starts from defaults and overrides each value only when its
 * appSettings key is present and non-empty.
 */
using System.ComponentModel;
using System.Configuration;
using System.Runtime.Serialization;
using Maps.Common.Utils;
using Welteren.Utils.Common.System;
using UnifiedUI.Theme.Palettes;

namespace MapsPlugin.XPS.Manager
{
    [DataContract(IsReference = true)]
    public class XpsSettings : INotifyPropertyChanged
    {
        [DataMember]
        private bool enabled;
        /// <summary>
        /// Members with an Order are serialized after unordered ones such as enabled.
        /// </summary>
        [DataMember(Order = 2)]
        private bool useOriginalChartColors;

        static XpsSettings()
        {
            // The invariant culture makes double.Parse read "0.75" the same way on any machine
            // locale.
            using (CultureBlock.UseInvariantCulture())
            {
                ChartBackgroundColor = UnifiedUIColors.BackgroundColor;
                ChartMinLightness = .7;

                // The path is the assembly file, so this reads that assembly's own .config file
                // rather than the host application's.
                var settings = (AppSettingsSection)ConfigurationManager
                    .OpenExeConfiguration(typeof(XpsSettings).Assembly.Location)
                    .GetSection("appSettings");
                if (settings != null)
                {
                    if (settings.Settings["ChartBackgroundColor"] != null && !string.IsNullOrEmpty(settings.Settings["ChartBackgroundColor"].Value))
                    {
                        ChartBackgroundColor = settings.Settings["ChartBackgroundColor"].Value;
                    }

                    if (settings.Settings["ChartMinLightness"] != null && !string.IsNullOrEmpty(settings.Settings["ChartMinLightness"].Value))
                    {
                        // Text that cannot be parsed throws here and surfaces as a
                        // TypeInitializationException on first use of the type.
                        ChartMinLightness = double.Parse(settings.Settings["ChartMinLightness"].Value);
                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                // Assigning the same value raises no event, so listeners that store settings are
                // not triggered.
                if (enabled != value)
                {
                    enabled = value;
                    OnPropertyChanged(nameof(Enabled));
                }
            }
        }

        public bool UseOriginalChartColors
        {
            get
            {
                return useOriginalChartColors;
            }
            set
            {
                if (useOriginalChartColors != value)
                {
                    useOriginalChartColors = value;
                    OnPropertyChanged(nameof(UseOriginalChartColors));
                }
            }
        }

        /// <summary>
        /// Set only by the static constructor.
        /// </summary>
        public static string ChartBackgroundColor { get; private set; }

        public static double ChartMinLightness { get; private set; }
       
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
