/*
 * Each time the current project changes, loads this plugin's stored project data or creates it,
 * lets the updater migrate the project from the stored version, then stamps the application
 * version and stores the data back. The order matters: the updater must see the old version before
 * it is overwritten, so a given project is migrated once.
 */
using System;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugin.Phenom.Manager
{
	public   class PhenomProjectService : IPhenomProjectService
	{
		#region members

		private readonly IPhenomProjectUpdater projectUpdater;
		private readonly IMixedLoggingService loggingService;
		private readonly IConfigurationProvider configurationProvider;
		private readonly IApplicationService applicationService;

		#endregion

		#region constructor

		public PhenomProjectService(IPhenomProjectUpdater projectUpdater, IApplicationService applicationService, IConfigurationProvider configurationProvider, IMixedLoggingService loggingService)
		{
			this.projectUpdater = projectUpdater;
			this.loggingService = loggingService;
			this.configurationProvider = configurationProvider;
			this.applicationService = applicationService;

			applicationService.CurrentProjectChanged += ApplicationService_CurrentProjectChanged;
		}

		#endregion

		#region public API

		/// <summary>
		/// Callers must handle null; CreateOrUpdateProjectData treats it as nothing stored for this
		/// plugin's GUID.
		/// </summary>
		public IPhenomProjectData GetPhenomProjectData()
		{
			return configurationProvider.GetProjectData<PhenomProjectData>(PluginGuidHolder.Guid);
		}

		#endregion

		#region private methods

		private void CreateOrUpdateProjectData()
		{
			var current = GetPhenomProjectData();

			if(current == null)
			{
				loggingService.LogInfo(typeof(PhenomProjectService), "Creating new Phenom project data.");
				current = new PhenomProjectData();
			}

			loggingService.LogInfo(typeof(PhenomProjectService), $"Phenom project data: Version = {current?.ProjectVersion}");

			// Newly created data has a null version, which the updater treats as needing an
			// upgrade.
			projectUpdater.UpdateProjectIfNeeded(applicationService.CurrentProject, current.ProjectVersion);

			current.ProjectVersion = applicationService.Version;

			// If the updater throws, this line is not reached, so the version is not advanced and
			// the upgrade is tried again on the next project change.
			configurationProvider.StoreProjectData(PluginGuidHolder.Guid, current);
		}

		#endregion

		#region event handlers

		private void ApplicationService_CurrentProjectChanged(object sender, EventArgs e)
		{
			CreateOrUpdateProjectData();
		}

		#endregion
	}
}
