/*
 * Provides the annotation managers for this plugin's site and ROI layers, both identified by one
 * shared GUID. SiteAnnotationManager loads safe tilt and Z defaults once from the assembly's own
 * config file. It seeds each new site layer with a mapping working distance read from the
 * connected microscope. It also keeps the Editing permission of plugin layers in step with the
 * project lock by handling project and settings change events. RoiAnnotationManager only makes
 * sure ROI parameters exist for new layers.
 */
using System;

using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Services.Layers.DataCache;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;

using System.Configuration;
using Maps.Common.Utils;
using Welteren.Utils.Common.System;

namespace Plugin.Cryo.Manager
{
	public static class PluginGuidHolder
	{
		/// <summary>
		/// One GUID marks this plugin's layers, caches and parameter types; CanServe and both event
		/// handlers match layers against it.
		/// </summary>
		public static readonly Guid Guid = Guid.Parse("{3AE61712-0AEC-4271-A1A6-EAfAB9D9F1B3}");
	}

	public class SiteAnnotationManager : IAnnotationManager
	{
		readonly IApplicationService applicationService;
		readonly ILayersManagerService layersManagerService;
		readonly ILayerDataCache<SiteParameters> siteParametersCache;
		readonly ISemManager semManager;
		readonly CryoProjectSettingsHolder projectSettingsHolder;

		public static Angle SafeTilt { get; private set; }
		public static Length SafeZ { get; private set; }

		/// <summary>
		/// Runs once, before the class is first used, and reads appSettings from the .config file
		/// beside this assembly rather than from the host application's config.
		/// </summary>
		static SiteAnnotationManager()
		{
			using (CultureBlock.UseInvariantCulture())
			{
				var configurationSection = (AppSettingsSection)ConfigurationManager.OpenExeConfiguration(typeof(SiteAnnotationManager).Assembly.Location).GetSection("appSettings");
				if ( configurationSection.Settings["SafeTilt"] != null &&
					!string.IsNullOrEmpty(configurationSection.Settings["SafeTilt"].Value))
				{
					// A value that float.Parse cannot read throws here and the class fails to
					// initialize; a missing or empty key falls back to 35 degrees.
					SafeTilt = Angle.FromDegrees(float.Parse(configurationSection.Settings["SafeTilt"].Value));
				}
				else
				{
					SafeTilt = Angle.FromDegrees(35);
				}
				if (configurationSection.Settings["SafeZ"] != null &&
					 !string.IsNullOrEmpty(configurationSection.Settings["SafeZ"].Value))
				{
					// The setting is multiplied by 1000 before it is taken as micrometres, so a
					// value of 2 gives a SafeZ of 2000 µm; the default is 1000 µm.
					SafeZ = Length.FromMicrometers(float.Parse(configurationSection.Settings["SafeZ"].Value) * 1000);
				}
				else
				{
					SafeZ = Length.FromMicrometers(1000);
				}
			}
		}

		public SiteAnnotationManager(
			IApplicationService applicationService,
			ILayersManagerService layersManagerService,
			ILayerDataCache<SiteParameters> siteParametersCache, 
			ISemManager xtManager,
			CryoProjectSettingsHolder projectSettingsHolder)
		{
			this.applicationService = applicationService;
			this.layersManagerService = layersManagerService;
			this.siteParametersCache = siteParametersCache;
			this.semManager = xtManager;
			this.projectSettingsHolder = projectSettingsHolder;

			// These subscriptions drive the two handlers below, which adjust the Editing
			// permission of plugin layers.
			applicationService.CurrentProjectChanged += ApplicationService_CurrentProjectChanged;
			projectSettingsHolder.ProjectSettingsChanged += ProjectSettingsHolder_ProjectSettingsChanged;
		}

		/// <summary>
		/// Applies a lock change to every plugin layer: locking clears Editing and unlocking sets
		/// it again, so any manual change to that flag on these layers is overwritten.
		/// </summary>
		private void ProjectSettingsHolder_ProjectSettingsChanged(object sender, EventArgs e)
		{
			// Only care if a project has been loaded
			if (applicationService.CurrentProject != null)
			{
				foreach (var layer in layersManagerService.GetAllLayers())
				{
					if (layer is IAnnotationLayer aLayer && aLayer.PluginGuid == PluginGuid)
					{
						if (projectSettingsHolder.ProjectSettings.IsLocked)
						{
							aLayer.Permissions &= ~LayerPermission.Editing;
						}
						else
						{
							aLayer.Permissions |= LayerPermission.Editing;
						}
					}
				}
			}
		}

		/// <summary>
		/// On a project change this only clears Editing when the project is locked; in an unlocked
		/// project the layers keep whatever permissions they already carry.
		/// </summary>
		private void ApplicationService_CurrentProjectChanged(object sender, EventArgs e)
		{
			if(applicationService.CurrentProject != null &&
				projectSettingsHolder.ProjectSettings.IsLocked)
			{
				// Remove the Editing flag from all annotation layers
				foreach (var layer in layersManagerService.GetAllLayers())
				{
					if (layer is IAnnotationLayer aLayer && aLayer.PluginGuid == PluginGuid)
					{
						aLayer.Permissions &= ~LayerPermission.Editing;
					}
				}
			}
		}

		public bool CanServe(IAnnotationLayer layer)
		{
			// Any layer bearing the plugin GUID qualifies, so site and ROI layers both pass this
			// check.
			return layer.PluginGuid == this.PluginGuid;
		}

		public bool OnCreateNewAnnotationLayer(IAnnotationLayer layer)
		{
			if (CanServe(layer))
			{
				// Gets or creates the cache entry for this layer, so the working distance below is
				// stored on that layer's parameters.
				SiteParameters siteParameters = siteParametersCache.GetOrCreateParameters(layer);
				if(semManager != null && semManager.IsConnected)
				{
					var lastWD = semManager.Stage.GetWD(SemBeamType.SemColumn);
					var stageZ = semManager.CurrentStagePosition.Z.Value;

					if (layer.Origin.Z.HasValue)
					{
						// MappingWD is stage Z plus the SEM column working distance, minus the
						// layer origin's Z when one is set; for example, stage Z 10 mm, WD 4 mm
						// and origin Z 2 mm give 12 mm.
						siteParameters.MappingWD = stageZ + lastWD - layer.Origin.Z.Value;
					}
					else
					{
						siteParameters.MappingWD = stageZ + lastWD;
					}
				}
				else
				{
					// With no connected microscope no distance can be read, so the value is set to
					// Length.Empty.
					siteParameters.MappingWD = Length.Empty;
				}

				// If project locked, only allow groups to be edited by default
				if (projectSettingsHolder.ProjectSettings.IsLocked)
				{
					layer.Permissions &= ~LayerPermission.Editing;
				}
				return true;
			}
			return false;
		}

		public string AnnotationDefaultName => "Lamella";

		public string DisplayName => "SiteManager";

		public Guid PluginGuid => PluginGuidHolder.Guid;
	}

	public class RoiAnnotationManager : IAnnotationManager
	{
		readonly ILayerDataCache<RoiParameters> roiParametersCache;

		public RoiAnnotationManager(
			ILayerDataCache<RoiParameters> roiParametersCache)
		{
			this.roiParametersCache = roiParametersCache;
		}

		public bool CanServe(IAnnotationLayer layer)
		{
			return layer.PluginGuid == this.PluginGuid;
		}

		public bool OnCreateNewAnnotationLayer(IAnnotationLayer layer)
		{
			if (CanServe(layer))
			{
				// ROI layers need no further setup; the call only makes sure a parameter entry
				// exists.
				roiParametersCache.GetOrCreateParameters(layer);
				return true;
			}
			return false;
		}

		public string DisplayName => "RoiManager";

		public string AnnotationDefaultName => "ROI";

		public Guid PluginGuid => PluginGuidHolder.Guid;
	}
}
