/*
 * Connects a plug-in's settings view model to the host's settings window. SettingsTabControlPlugin
 * passes validation, apply, import and refresh on to the ISettings it wraps; if that object raises
 * PropertyChanged, any change marks the tab dirty and raises AreSettingsChanged, and each of the
 * three operations clears the flag afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;

namespace Maps.Plugins.ViewModels
{
    /// <summary>
    /// The view model of a plug-in's settings tab.
    /// </summary>
    public interface ISettings
    {
        bool IsValid { get; }

        ApplySettingsResult Apply();

        void ImportSettings();

        void RefreshSettings();
    }

    /// <summary>
    /// A plug-in's tab in the host's settings window: its view, and its view model, whose property
    /// changes mark the tab dirty until the settings are applied.
    /// </summary>
    public class SettingsTabControlPlugin : ISettingsTabControl
    {
        private readonly ISettings settings;

        public SettingsTabControlPlugin(Control control, Guid pluginGuid, string header, ISettings settings, bool isEnabled = true)
        {
            Control = control;
            PluginGuid = pluginGuid;
            Header = header;
            this.settings = settings;
            IsEnabled = isEnabled;
            // A settings object without change notification never makes the tab dirty.
            if (settings is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += (sender, e) =>
                {
                    IsDirty = true;
                    AreSettingsChanged?.Invoke(this, EventArgs.Empty);
                };
            }
        }

        public Control Control { get; }

        public Guid PluginGuid { get; }

        public string Header { get; }

        public bool IsEnabled { get; }

        public bool IsValid => settings.IsValid;

        public bool IsDirty { get; private set; }

        public event EventHandler AreSettingsChanged;

        public IList<ApplySettingsResult> Apply()
        {
            var result = settings.Apply();
            // A change raised while settings.Apply runs sets IsDirty, but it is cleared here once
            // the call returns.
            IsDirty = false;
            // The single result is wrapped in a list because the tab interface returns a list of
            // results.
            return new List<ApplySettingsResult> { result };
        }

        public void ImportSettings()
        {
            settings.ImportSettings();
            IsDirty = false;
        }

        public void RefreshSettings()
        {
            settings.RefreshSettings();
            IsDirty = false;
        }
    }
}
