/*
 * Keeps the current project's cryo settings loaded, saved and announced. The getter loads them
 * from the configuration provider when none are held or the held ones belong to another project,
 * and creates empty settings if none are stored. The private setter moves the PropertyChanged
 * subscription, so every change is written back at once and forwarded as ProjectSettingsChanged. A
 * project switch drops the held settings, so the next read reloads them.
 */
using System;
using System.Security.Permissions;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System.Linq;

namespace Plugin.Cryo.Manager
{
	public class CryoProjectSettingsHolder : ICryoProjectSettingsHolder
	{
		#region Fields
		private readonly IApplicationService applicationService;
		private readonly IConfigurationProvider configurationProvider;
		
		private CryoProjectSettings projectSettings;
		private Guid projectGuid = Guid.Empty;

		#endregion

		#region Constructors

		public CryoProjectSettingsHolder(IApplicationService applicationService, IConfigurationProvider configurationProvider)
		{
			this.applicationService = applicationService;
			this.configurationProvider = configurationProvider;
			this.applicationService.CurrentProjectChanging += this.ApplicationService_CurrentProjectChanging;
		}
		#endregion

		private void ApplicationService_CurrentProjectChanging(object sender, EventArgs e)
		{
			this.projectGuid = Guid.Empty;
			this.ProjectSettings = null;
		}

		public CryoProjectSettings ProjectSettings
		{
			get
			{
				// Compares against the current project's guid, using Guid.Empty when no project is
				// open, so settings loaded for one project are not served for another.
				if (this.projectSettings == null ||
					this.projectGuid != (this.applicationService.CurrentProject != null ? this.applicationService.CurrentProject.Guid : Guid.Empty))
				{
					CryoProjectSettings projectSettings = configurationProvider.GetProjectData<CryoProjectSettings>(PluginGuidHolder.Guid);

					if (projectSettings == null)
					{
						projectSettings = new CryoProjectSettings();
					}
					this.ProjectSettings = projectSettings;
				}
				return this.projectSettings;
			}
			private set
			{
				// Unhooks the old instance before replacing it; otherwise a dropped settings
				// object could still trigger saves.
				if (this.projectSettings != null)
				{
					this.projectSettings.PropertyChanged -= this.ProjectSettings_PropertyChanged;
				}
				this.projectSettings = value;
				this.projectGuid = this.applicationService.CurrentProject != null ? this.applicationService.CurrentProject.Guid : Guid.Empty;
				if (this.projectSettings != null)
				{
					this.projectSettings.PropertyChanged += this.ProjectSettings_PropertyChanged;
				}
			}
		}

		private void ProjectSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Stores the whole settings object, not just the property that changed.
			this.configurationProvider.StoreProjectData(PluginGuidHolder.Guid, this.ProjectSettings);
			this.ProjectSettingsChanged?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler ProjectSettingsChanged;

    public Rendario.Applications.Perseus.Base.Types.Angle SampleTilt
    {
      get
      {
        // With no records the tilt is zero degrees; otherwise the most recently added record wins.
        if (!ProjectSettings.CryoSamplePlaneRecords.Any())
        { 
          return Rendario.Applications.Perseus.Base.Types.Angle.FromDegrees(0);
        }
        else
        {
          return ProjectSettings.CryoSamplePlaneRecords.Last().SampleTilt;
        }
      }
    }

		public Guid PluginGuid
		{ 
			get
			{
				return PluginGuidHolder.Guid;
			}
		}
	}
}
