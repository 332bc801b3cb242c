/*
 * Edits the XPS settings on a settings page through copies held in its own fields. ImportSettings
 * loads these copies from the XpsSettings object, the setters mark the page dirty, and Apply
 * writes them back. The theme colour flag shown to the user is the inverse of the stored
 * UseOriginalChartColors value.
 */
using System;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;
using MapsPlugin.XPS.Manager;

namespace MapsPlugin.XPS.ViewModels
{
    public class XpsSettingsViewModel : ViewModelBase, ISettings
    {
        private readonly XpsSettings xpsSettings;
        private bool xpsIsEnabled;
        private bool useThemeChartColors;
        private bool isDirty;

        public XpsSettingsViewModel(XpsSettings xpsSettings)
        {
            this.xpsSettings = xpsSettings;
        }

        /// <summary>
        /// Every combination of the two flags is accepted, so validation never fails.
        /// </summary>
        public bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// For example, switching XpsIsEnabled from false to true and applying gives RestartNeeded,
        /// while changing only the colour option gives Success.
        /// </summary>
        public ApplySettingsResult Apply()
        {
            // restart is needed only if the enabled flag is changed
            var res = xpsSettings.Enabled != XpsIsEnabled ? ApplySettingsResult.RestartNeeded : ApplySettingsResult.Success;
            xpsSettings.Enabled = XpsIsEnabled;
            xpsSettings.UseOriginalChartColors = !UseThemeChartColors;

            IsDirty = false;

            return res;
        }

        public void ImportSettings()
        {
            XpsIsEnabled = xpsSettings.Enabled;
            UseThemeChartColors = !xpsSettings.UseOriginalChartColors;

            // Reset after the assignments, because each setter that sees a changed value marks the
            // page dirty.
            IsDirty = false;
        }

        public void RefreshSettings()
        {
        }

        public bool XpsIsEnabled
        {
            get { return xpsIsEnabled; }
            set
            {
                if (xpsIsEnabled != value)
                {
                    xpsIsEnabled = value;
                    IsDirty = true;
                    OnPropertyChanged(nameof(XpsIsEnabled));
                }
            }
        }

        public bool UseThemeChartColors
        {
            get { return useThemeChartColors; }
            set
            {
                if(useThemeChartColors != value)
                {
                    useThemeChartColors = value;
                    IsDirty = true;
                    OnPropertyChanged(nameof(UseThemeChartColors));
                }
            }
        }

        public bool IsDirty
        {
            get { return isDirty; }
            // The setter raises AreSettingsChanged on every assignment, even when the value stays
            // the same.
            private set
            {
                isDirty = value;
                OnAreSettingsChanged();
            }
        }

        public event EventHandler AreSettingsChanged;

        private void OnAreSettingsChanged()
        {
            AreSettingsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
