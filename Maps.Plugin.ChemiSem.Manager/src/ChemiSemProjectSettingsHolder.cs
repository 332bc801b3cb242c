using System;
using System.ComponentModel;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// Chemi/SEM plugin project settings holder class.
    /// </summary>
    public class ChemiSemProjectSettingsHolder
    {
        /// <summary>
        /// Source of the current project; its change events drive when settings are reloaded or
        /// cleared.
        /// </summary>
        private Maps.Plugins.Interfaces.Services.IApplicationService applicationService;
        private Maps.Plugins.Interfaces.Services.IConfigurationProvider configurationProvider;
        private ChemiSemProjectSettings? projectSettings;
        /// <summary>
        /// Guid of the project whose settings are held; Guid.Empty means no project and no settings
        /// are loaded.
        /// </summary>
        private Guid projectGuid = Guid.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="applicationService">Plugin service instance.</param>
        /// <param name="configurationProvider">Configuration provider instance.</param>
        public ChemiSemProjectSettingsHolder(Maps.Plugins.Interfaces.Services.IApplicationService applicationService, Maps.Plugins.Interfaces.Services.IConfigurationProvider configurationProvider)
        {
            this.applicationService = applicationService;
            this.configurationProvider = configurationProvider;
            // Settings are dropped before the project switch so nothing can be stored against the
            // outgoing project while it changes.
            applicationService.CurrentProjectChanging += ApplicationService_CurrentProjectChanging;
            applicationService.CurrentProjectChanged += ApplicationService_CurrentProjectChanged;
        }

        /// <summary>
        /// Current project changing event handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument instance.</param>
        private void ApplicationService_CurrentProjectChanging(object? sender, EventArgs e)
        {
            // Clears the settings and raises ProjectSettingsChanged, so listeners see null until
            // the new project is loaded.
            SetProjectSettings(null, Guid.Empty);
        }

        /// <summary>
        /// Current project changed event handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument instance.</param>
        private void ApplicationService_CurrentProjectChanged(object? sender, EventArgs e)
        {
            UpdateProjectSettings();
        }

        /// <summary>
        /// Gets project settings.
        /// </summary>
        public ChemiSemProjectSettings? ProjectSettings
        {
            get
            {
                // Reloads lazily on every read, so a project opened before the changed event fired
                // is still picked up.
                UpdateProjectSettings();
                return projectSettings;
            }
        }

        /// <summary>
        /// Updates project settings.
        /// </summary>
        private void UpdateProjectSettings()
        {
            var projectGuid = applicationService.CurrentProject?.Guid ?? Guid.Empty;
            // Loading happens only when the project guid differs, so repeated reads keep the same
            // instance and subscription.
            if (projectGuid != this.projectGuid)
            {
                if (projectGuid != Guid.Empty)
                {
                    var newSettings = configurationProvider.GetProjectData<ChemiSemProjectSettings>(PluginGuidsHolder.Guid);
                    // A project with no stored data gets fresh defaults, which are stored only
                    // after their first property change.
                    if (newSettings == null)
                    {
                        newSettings = new ChemiSemProjectSettings();
                    }
                    SetProjectSettings(newSettings, projectGuid);
                }
                else
                {
                    SetProjectSettings(null, Guid.Empty);
                }
            }
        }

        /// <summary>
        /// Sets new project settings.
        /// </summary>
        /// <param name="newProjectSettings">New project settings.</param>
        /// <param name="newProjectGuid">New project guid.</param>
        private void SetProjectSettings(ChemiSemProjectSettings? newProjectSettings, Guid newProjectGuid)
        {
            // The old instance is unsubscribed first so edits to it can no longer overwrite the
            // new project's stored data.
            if (projectSettings != null)
            {
                projectSettings.PropertyChanged -= ProjectSettings_PropertyChanged;
            }
            projectSettings = newProjectSettings;
            projectGuid = newProjectGuid;
            if (projectSettings != null)
            {
                projectSettings.PropertyChanged += ProjectSettings_PropertyChanged;
            }
            // Listeners receive the name "ProjectSettings" for a whole-object swap, and a single
            // property name for an edit.
            ProjectSettingsChanged?.Invoke(this, nameof(ProjectSettings));
        }

        /// <summary>
        /// Project settings property changed event handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument instance.</param>
        private void ProjectSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Every property change stores the whole settings object under this plugin's guid in
            // the current project.
            configurationProvider.StoreProjectData(PluginGuidsHolder.Guid, ProjectSettings);
            ProjectSettingsChanged?.Invoke(this, e.PropertyName);
        }

        /// <summary>
        /// Project settings changed event
        /// </summary>
        public event EventHandler<string>? ProjectSettingsChanged;
    }
}
