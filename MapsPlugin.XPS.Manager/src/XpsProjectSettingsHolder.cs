/*
 * Keeps one settings object for the currently open project and follows the application's project
 * switches. Before a switch it drops the held settings. After the switch, or whenever
 * ProjectSettings is read, it compares the current project's Guid with the cached one and reloads
 * the stored data, or a fresh default, only when they differ. While settings are held, each
 * property change is written back through the configuration provider and passed on through
 * ProjectSettingsChanged with that property's name. Swapping the object raises the same event with
 * "ProjectSettings".
 */
using System;
using System.ComponentModel;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services;

namespace MapsPlugin.XPS.Manager
{
    public class XpsProjectSettingsHolder
    {
        private IApplicationService applicationService;

        private IConfigurationProvider configurationProvider;

        private XpsProjectSettings projectSettings;

        /// <summary>
        /// Guid.Empty means no project is held, and UpdateProjectSettings reloads whenever the
        /// current Guid differs from this value.
        /// </summary>
        private Guid projectGuid = Guid.Empty;

        public XpsProjectSettingsHolder(IApplicationService applicationService, IConfigurationProvider configurationProvider)
        {
            this.applicationService = applicationService;
            this.configurationProvider = configurationProvider;

            applicationService.CurrentProjectChanging += ApplicationService_CurrentProjectChanging;
            applicationService.CurrentProjectChanged += ApplicationService_CurrentProjectChanged;
        }

        /// <summary>
        /// Resetting the Guid here forces a reload after the switch, even if the new project has
        /// the same Guid.
        /// </summary>
        private void ApplicationService_CurrentProjectChanging(object sender, EventArgs e)
        {
            SetProjectSettings(null, Guid.Empty);
        }

        private void ApplicationService_CurrentProjectChanged(object sender, EventArgs e)
        {
            UpdateProjectSettings();
        }

        public XpsProjectSettings ProjectSettings
        {
            get
            {
                // Re-checking on every read returns the new project's settings even before
                // CurrentProjectChanged arrives; the result is null when no project is open.
                UpdateProjectSettings();
                return projectSettings;
            }
        }

        private void UpdateProjectSettings()
        {
            var newProjectGuid = applicationService.CurrentProject?.Guid ?? Guid.Empty;

            if (newProjectGuid != projectGuid)
            {
                if (newProjectGuid != Guid.Empty)
                {
                    // A new default object is not stored until one of its properties changes.
                    var newProjectSettings = configurationProvider.GetProjectData<XpsProjectSettings>(PluginGuidHolder.Guid) ?? new XpsProjectSettings();
                    SetProjectSettings(newProjectSettings, newProjectGuid);
                }
                else
                {
                    SetProjectSettings(null, Guid.Empty);
                }
            }
        }

        private void SetProjectSettings(XpsProjectSettings newProjectSettings, Guid newProjectGuid)
        {
            // Unsubscribing the replaced object stops its later edits from being stored or
            // forwarded.
            if (projectSettings != null)
            {
                projectSettings.PropertyChanged -= ProjectSettings_PropertyChanged;
            }

            projectSettings = newProjectSettings;
            projectGuid = newProjectGuid;
            
            if(projectSettings != null)
            {
                projectSettings.PropertyChanged += ProjectSettings_PropertyChanged;
            }
            // Raised even when old and new settings are both null, for example on a switch with no
            // project open.
            ProjectSettingsChanged?.Invoke(this, nameof(ProjectSettings));
        }

        private void ProjectSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Goes through the getter, which re-checks the current project before storing.
            configurationProvider.StoreProjectData(PluginGuidHolder.Guid, ProjectSettings);

            ProjectSettingsChanged?.Invoke(this, e.PropertyName);
        }

        public event EventHandler<string> ProjectSettingsChanged;
    }
}
