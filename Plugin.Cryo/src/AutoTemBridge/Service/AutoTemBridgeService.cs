/*
 * Keeps a cache of site definitions, each built from one of the current project's lamella
 * annotation layers together with its child ROI and fiducial layers, and pushes changes in it to
 * remote clients through WCF duplex callbacks. When a project opens, the caches are filled,
 * property-change handlers are attached, and clients receive OnProjectOpened; when it changes, the
 * handlers are detached and the caches are cleared. Layer add/remove events and property changes
 * on layers or their parameters all funnel into Replace. Replace rebuilds a definition and
 * notifies clients only if it differs from the cached one. Client calls either read the cache or
 * write site parameters, detaching the matching handler around the write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Rendario.Applications.SAL;
using Rendario.Common.Metadata;
using Rendario.Types;
using Length = Rendario.Applications.Perseus.Base.Types.Length;
using Maps.Common.Extensions;
using Maps.Common.Services.Metadata.Interfaces;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Exceptions;
using Maps.Plugins.Interfaces.Services;
using Plugin.Cryo.AutoTemBridge.Interfaces;
using Plugin.Cryo.Manager;
using Plugin.SEM.Interfaces;

using Position = Rendario.Applications.Perseus.Base.Types.Position;
using SalPosition = Rendario.Applications.SAL.Position;

namespace Plugin.Cryo.AutoTemBridge.Service
{
	/// <summary>
	/// One service instance serves every client, so the caches and the client dictionary are shared
	/// by all calls; Reentrant lets the service call back into clients while an operation is in
	/// progress.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
	public class AutoTemBridgeService : IAutoTemBridgeService
	{
		private readonly ISemManager semManager;
		private readonly IProjectManagerService projectManagerService;
		private readonly ILayersManagerService layersManagerService;
		private readonly IViewerService viewerService;
		private readonly IImageDataService imageDataService;
		private readonly IMetadataService metadataService;

		private readonly IConfigurationProvider configurationProvider;

		/// <summary>
		/// Source of the project lock flag that is reported in every ProjectDefinition.
		/// </summary>
		private readonly CryoProjectSettingsHolder projectSettingsHolder;
		private readonly CryoLayerManager cryoLayerManager;

		// Sites cached for fast access
		private readonly Dictionary<IAnnotationLayer, SiteParameters> cachedLayers = new Dictionary<IAnnotationLayer, SiteParameters>();
		/// <summary>
		/// Holds one definition per lamella in cachedLayers, matched by Guid; this is the list
		/// handed out to clients.
		/// </summary>
		private readonly List<SiteDefinition> cachedSiteDefinitions = new List<SiteDefinition>();

		// Connected AutoTem clients
		private readonly Dictionary<string, IAutoTemBridgeServiceCallback> connectedClients = new Dictionary<string, IAutoTemBridgeServiceCallback>();

		// Rois and Fiducials cached as lists, because needed to raise events on their modification
		private readonly List<IAnnotationLayer> cachedRois = new List<IAnnotationLayer>();
		/// <summary>
		/// These two lists exist so that handlers attached to ROI and fiducial layers can be found
		/// and detached again when the project closes.
		/// </summary>
		private readonly List<IAnnotationLayer> cachedFiducials = new List<IAnnotationLayer>();

		/// <summary>
		/// Nothing is cached here; the caches are first filled by the project post-change event.
		/// </summary>
		public AutoTemBridgeService(ISemManager semManager, IProjectManagerService projectManagerService, ILayersManagerService layersManagerService,
			IImageDataService imageDataService, IViewerService viewerService, IConfigurationProvider configurationProvider,
			CryoLayerManager cryoLayerManager, CryoProjectSettingsHolder projectSettingsHolder, IMetadataService metadataService)
		{
			this.semManager = semManager;
			this.projectManagerService = projectManagerService;
			this.layersManagerService = layersManagerService;
			this.viewerService = viewerService;
			this.imageDataService = imageDataService;
			this.metadataService = metadataService;
			this.configurationProvider = configurationProvider;
			this.projectSettingsHolder = projectSettingsHolder;
			this.cryoLayerManager = cryoLayerManager;

			projectManagerService.CurrentProjectChanged += ProjectManagerService_CurrentProjectChanged;
			projectManagerService.CurrentProjectPostChanged += ProjectManagerService_CurrentProjectPostChanged;

			cryoLayerManager.LayerAdded += LayerDataCacheService_LayerAdded;
			cryoLayerManager.LayerRemoved += LayerDataCacheService_LayerRemoved;
		}

		/// <summary>
		/// Clients are told the project closed before the caches go away. Every handler attached
		/// while caching is detached before clearing, so layers and parameters of the old project
		/// stop calling into this service.
		/// </summary>
		private void ProjectManagerService_CurrentProjectChanged(object sender, ProjectEventArgs e)
		{
			ForAllClients(client => client.OnProjectClosed());

			foreach (var kvp in cachedLayers)
			{
				var annotation = kvp.Key;
				kvp.Value.PropertyChanged -= SiteParameters_PropertyChanged;
				if (annotation is INotifyPropertyChanged notify)
					notify.PropertyChanged -= Layer_PropertyChanged;
			}

			foreach (var annotation in cachedRois)
			{
				((INotifyPropertyChanged)annotation).PropertyChanged -= Layer_PropertyChanged;

				// Parameters may no longer exist here, so detaching is skipped when none are
				// found.
				var parameters = cryoLayerManager.GetParameters(annotation);
				if (parameters != null) parameters.PropertyChanged -= CryoLayerParameters_PropertyChanged;
			}

			foreach (var annotation in cachedFiducials)
			{
				((INotifyPropertyChanged)annotation).PropertyChanged -= Layer_PropertyChanged;

				var parameters = cryoLayerManager.GetParameters(annotation);
				if (parameters != null) parameters.PropertyChanged -= CryoLayerParameters_PropertyChanged;
			}

			cachedLayers.Clear();
			cachedSiteDefinitions.Clear();

			cachedRois.Clear();
			cachedFiducials.Clear();
		}

		/// <summary>
		/// Builds the caches from scratch and relies on CurrentProjectChanged having cleared them
		/// first, since Dictionary.Add throws on a key that is already present.
		/// </summary>
		private void ProjectManagerService_CurrentProjectPostChanged(object sender, ProjectEventArgs e)
		{
			// Cache lamellas, ROIs, and fidicials from the project

			var layers = layersManagerService.GetAllLayers();
			foreach (var layer in layers)
			{
				// Only annotation layers owned by this plugin, identified by its Guid, are
				// considered.
				if (!(layer is IAnnotationLayer annotation) || annotation.PluginGuid != PluginGuidHolder.Guid)
					continue;

				var type = cryoLayerManager.GetLayerType(annotation);
				switch (type)
				{
					case LayerType.Lamella:
						// A lamella whose parameters are not SiteParameters is skipped completely:
						// it gets no cache entry, no definition and no handlers.
						if (!(cryoLayerManager.GetParameters(annotation) is SiteParameters siteParams))
							break;

						cachedLayers.Add(annotation, siteParams);

						// The definition reads the lamella's child ROI and fiducial layers
						// directly, so it does not matter whether those children were visited yet
						// in this loop.
						var siteDef = CreateSiteDefinition(annotation, siteParams);
						cachedSiteDefinitions.Add(siteDef);

						annotation.PropertyChanged += Layer_PropertyChanged;
						siteParams.PropertyChanged += SiteParameters_PropertyChanged;
						break;

					case LayerType.Roi:
						cachedRois.Add(annotation);

						annotation.PropertyChanged += Layer_PropertyChanged;

						var roiParams = cryoLayerManager.GetParameters(layer);
						roiParams.PropertyChanged += CryoLayerParameters_PropertyChanged;
						break;

					case LayerType.Fiducial:
						cachedFiducials.Add(annotation);

						annotation.PropertyChanged += Layer_PropertyChanged;

						var fiducialParams = cryoLayerManager.GetParameters(layer);
						fiducialParams.PropertyChanged += CryoLayerParameters_PropertyChanged;
						break;
				}
			}

			// Notify all connected clients that new opened project is available
			var project = new ProjectDefinition(e.Project.Guid, e.Project.DisplayName, projectSettingsHolder.ProjectSettings != null
				&& projectSettingsHolder.ProjectSettings.IsLocked, GetAllSites());
			// The project definition carries the cached site list that the loop above has just
			// filled.
			ForAllClients(client => client.OnProjectOpened(project));
		}

		/// <summary>
		/// A new lamella is cached, announced with OnSiteAdded and subscribed. Any other plugin
		/// annotation is cached and subscribed if it is an ROI or fiducial. In every such case its
		/// parent lamella, if there is one, is rebuilt through Replace so clients see the new
		/// child.
		/// </summary>
		private void LayerDataCacheService_LayerAdded(object sender, LayerEventArgs e)
		{
			if (!(e.Layer is IAnnotationLayer annotation) || annotation.PluginGuid != PluginGuidHolder.Guid)
				return;

			if (cryoLayerManager.IsLayerOfType(annotation, LayerType.Lamella))
			{
				var siteParams = cryoLayerManager.GetParameters(annotation) as SiteParameters;
				if (siteParams != null)
				{
					cachedLayers.Add(annotation, siteParams);

					var siteDef = CreateSiteDefinition(annotation, siteParams);
					cachedSiteDefinitions.Add(siteDef);

					ForAllClients(client => client.OnSiteAdded(siteDef));

					annotation.PropertyChanged += Layer_PropertyChanged;
					siteParams.PropertyChanged += SiteParameters_PropertyChanged;
				}
			}
			else
			{
				if (cryoLayerManager.IsLayerOfType(e.Layer as IAnnotationLayer, LayerType.Roi))
				{
					cachedRois.Add(annotation);

					annotation.PropertyChanged += Layer_PropertyChanged;
					
					var parameters = cryoLayerManager.GetParameters(annotation);
					parameters.PropertyChanged += CryoLayerParameters_PropertyChanged;	
				}
				else if (cryoLayerManager.IsLayerOfType(annotation, LayerType.Fiducial))
				{
					cachedFiducials.Add(annotation);

					annotation.PropertyChanged += Layer_PropertyChanged;

					var parameters = cryoLayerManager.GetParameters(annotation);
					parameters.PropertyChanged += CryoLayerParameters_PropertyChanged;
				}
				
				// Check if modified parent site definition
				var parent = layersManagerService.FindParent(annotation.Guid) as IAnnotationLayer;
				// Replace notifies clients only when the rebuilt parent definition differs from
				// the cached one.
				if (cryoLayerManager.IsLayerOfType(parent, LayerType.Lamella))
				{
					var siteParams = cryoLayerManager.GetParameters(parent) as SiteParameters;
					Replace(siteParams, parent);
				}
			}
		}

		/// <summary>
		/// Removing a cached lamella drops both its cache entries and sends OnSiteDeleted. For any
		/// other layer, the cached definitions are searched for one listing its Guid as an ROI or
		/// fiducial; only when such a definition is found is the parent rebuilt and the layer's
		/// handlers detached.
		/// </summary>
		private void LayerDataCacheService_LayerRemoved(object sender, LayerEventArgs e)
		{
			if (!(e.Layer is IAnnotationLayer annotation) || annotation.PluginGuid != PluginGuidHolder.Guid)
				return;

			// Remove lamella, ROIs and fiducials
			if (cachedLayers.TryGetValue(annotation, out var parameters))
			{
				parameters.PropertyChanged -= SiteParameters_PropertyChanged;
				if (annotation is INotifyPropertyChanged notify)
					notify.PropertyChanged -= Layer_PropertyChanged;

				cachedLayers.Remove(annotation);
				cachedSiteDefinitions.RemoveAll(s => s.Guid == annotation.Guid);

				ForAllClients(client => client.OnSiteDeleted(annotation.Guid));
			}
			else
			{
				// Check if parent site definition has been modified (removed ROI or fiducial)
				var removedFrom = cachedSiteDefinitions.FirstOrDefault(x => x.ListOfFiducias.Select(y => y.Guid)
					.Concat(x.ListOfRois.Select(y => y.Guid)).Any(z => z == annotation.Guid));
				if (removedFrom != null)
				{
					var layer = layersManagerService.FindLayer(removedFrom.Guid) as IAnnotationLayer;
					if (cryoLayerManager.IsLayerOfType(layer, LayerType.Lamella))
					{
						// The rebuilt definition is made from the parent's current child layers,
						// and Replace compares it with the cached one that still lists the removed
						// child.
						var siteParams = cryoLayerManager.GetOrCreateParameters(layer) as SiteParameters;
						Replace(siteParams, layer);
					}

					// Remve event handlers
					if (cachedRois.Contains(annotation))
					{
						cachedRois.Remove(annotation);

						((INotifyPropertyChanged)annotation).PropertyChanged -= Layer_PropertyChanged;

						var roiParams = cryoLayerManager.GetParameters(annotation);
						if (roiParams != null)
							roiParams.PropertyChanged -= CryoLayerParameters_PropertyChanged;
					}
					else if (cachedFiducials.Contains(annotation))
					{
						cachedFiducials.Remove(annotation);

						((INotifyPropertyChanged)annotation).PropertyChanged -= Layer_PropertyChanged;

						var fiducialParams = cryoLayerManager.GetParameters(annotation);
						if (fiducialParams != null)
							fiducialParams.PropertyChanged -= CryoLayerParameters_PropertyChanged;
					}
				}
			}
		}

		/// <summary>
		/// The property name is ignored, so any change triggers a rebuild. For a lamella its own
		/// definition is rebuilt from its cached parameters; for a child layer the parent lamella's
		/// definition is rebuilt instead.
		/// </summary>
		private void Layer_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var layer = sender as IAnnotationLayer;

			if (cryoLayerManager.IsLayerOfType(layer, LayerType.Lamella))
			{
				var parameters = cachedLayers[layer];
				Replace(parameters, layer);
				return;
			}

			var parent = layersManagerService.FindParent(layer.Guid) as IAnnotationLayer;
			if (cryoLayerManager.IsLayerOfType(parent, LayerType.Lamella))
			{
				var parameters = cryoLayerManager.GetOrCreateParameters(parent) as SiteParameters;
				Replace(parameters, parent);
			}
		}

		/// <summary>
		/// Maps the changed ROI or fiducial parameters back to their layer, then to the parent
		/// lamella, whose definition is rebuilt.
		/// </summary>
		private void CryoLayerParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var parameters = sender as CryoLayerParameters;
			var layer = cryoLayerManager.GetLayerForParameters(parameters);
			var parent = layersManagerService.FindParent(layer.Guid) as IAnnotationLayer;
			if (cryoLayerManager.IsLayerOfType(parent, LayerType.Lamella))
			{
				var siteParams = cryoLayerManager.GetOrCreateParameters(parent) as SiteParameters;
				Replace(siteParams, parent);
			}
		}

		private void SiteParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// This is a linear search by value over the cache. If no entry matches, FirstOrDefault
			// yields a default pair with a null Key, and the lamella type check then decides
			// whether to continue.
			var pair = cachedLayers.FirstOrDefault(kvp => kvp.Value == (sender as SiteParameters));
			var annotation = pair.Key;
			if (!cryoLayerManager.IsLayerOfType(annotation, LayerType.Lamella))
				return;

			Replace(sender as SiteParameters, annotation);
		}

		/// <summary>
		/// Builds a fresh definition and compares it with the cached one using
		/// SiteDefinition.Equals. If a property change leaves every field of the definition
		/// unchanged, nothing is updated and no client is notified.
		/// </summary>
		private void Replace(SiteParameters parameters, IAnnotationLayer annotation)
		{
			var newSiteDef = CreateSiteDefinition(annotation, parameters);
			var oldSiteDef = cachedSiteDefinitions.Find(s => s.Guid == annotation.Guid);
			if (!newSiteDef.Equals(oldSiteDef))
			{
				ReplaceCachedSiteDefinition(newSiteDef);
				ForAllClients(client => client.OnSiteUpdated(newSiteDef));
			}
		}

		/// <summary>
		/// Keeps the definition at its existing list position. If the Guid is missing, the error is
		/// logged and the definition is appended, so the cache still ends up holding it.
		/// </summary>
		private void ReplaceCachedSiteDefinition(SiteDefinition newDefinition)
		{
			var idx = cachedSiteDefinitions.FindIndex(s => s.Guid == newDefinition.Guid);
			if (idx < 0)
			{
				Log.Error(this, "Cannot find cached site definition for: " + newDefinition.Name + "   Guid: " + newDefinition.Guid.ToString());
				cachedSiteDefinitions.Add(newDefinition);
				return;
			}
			cachedSiteDefinitions[idx] = newDefinition;
		}

		/// <summary>
		/// The grid name comes from walking up the parent chain until a parent's trimmed name
		/// matches "Grid" followed by digits, such as "Grid 2" inside a group. It stays empty when
		/// no ancestor matches.
		/// </summary>
		private SiteDefinition CreateSiteDefinition(IAnnotationLayer annotation, SiteParameters siteParams)
		{
			GetActualPosition(annotation, out var stage, out var samplePos, out var mechanicalPos);

			var siteGuid = annotation.Guid;
			var parent = layersManagerService.FindParent(siteGuid);
			var patternChars = new Regex("^Grid [0-9]+$");
			var gridName = string.Empty;
			// The walk stops at the root, when FindParent returns null, or when a parent's Guid
			// equals the Guid just walked from.
			while (parent != null && parent.Guid != siteGuid)
			{
				if (patternChars.Match(parent.DisplayName.Trim()).Success) // try to find parent Grid ("Grid 2" inside group)
				{
					gridName = parent.DisplayName.Trim();
					break;
				}
				siteGuid = parent.Guid;
				parent = layersManagerService.FindParent(siteGuid);
			}

			var rois = new List<RoiDefinition>();
			var fiducials = new List<FiducialDefinition>();
			double siteSpacing = 0;
			// Only direct child layers are read, in child order. siteSpacing ends as the
			// PlaneSpacing of the last ROI or fiducial visited: for example, an ROI with 2e-6 m
			// followed by a fiducial with 3e-6 m gives 3e-6. It stays 0 when the site has neither.
			foreach (var slice in annotation.Layers.OfType<IAnnotationLayer>())
			{
				if (cryoLayerManager.IsLayerOfType(slice, LayerType.Roi))
				{
					var roiParams = cryoLayerManager.GetOrCreateParameters(slice) as RoiParameters;

					// This call overwrites samplePos for each child. The site itself uses only
					// stage and mechanicalPos from the first call, and those are left untouched.
					GetActualPosition(slice, out var roiStage, out samplePos, out var roiMechanicalPos);

					var def = new RoiDefinition(slice.Guid, slice.DisplayName, samplePos.ToSal(), roiStage.DefaultCoordinateSystem,
						roiParams.PlaneIndex);
					rois.Add(def);

					siteSpacing = roiParams.PlaneSpacing.Meters;
				}
				else if (cryoLayerManager.IsLayerOfType(slice, LayerType.Fiducial))
				{
					var fiducialParams = cryoLayerManager.GetOrCreateParameters(slice) as FiducialParameters;

					GetActualPosition(slice, out var fiduciaStage, out samplePos, out var fiducialMechanicalPos);

					var def = new FiducialDefinition(slice.Guid, slice.DisplayName, samplePos.ToSal(), fiduciaStage.DefaultCoordinateSystem,
						fiducialParams.PlaneIndex);
					fiducials.Add(def);

					siteSpacing = fiducialParams.PlaneSpacing.Meters;
				}
			}

			// The site is reported at its mechanical position, while ROIs and fiducials carry
			// sample-plane positions. The layer's Visible flag serves as the site's enabled state,
			// which SetSiteEnabled writes.
			var siteDef = new SiteDefinition(annotation.Guid, annotation.DisplayName, gridName, mechanicalPos.ToSal(), stage.DefaultCoordinateSystem, annotation.Visible,
				siteParams.LamellaStatus, rois, fiducials, siteSpacing);

			return siteDef;
		}

		/// <summary>
		/// The stage is read from semManager on each call. When a sample plane is set and the
		/// stored position has no Z, Z is filled with 0 m and the other axes are kept. The
		/// resulting position is returned as the sample position and converted with
		/// StageToMechanical.
		/// </summary>
		private void GetActualPosition(IAnnotationLayer annotation, out IStage stage, out Position samplePos, out Position mechanicalPos)
		{
			var annotationPos = annotation.StagePosition.ToBaseType();

			stage = semManager.Stage as IStage;
			if (stage.IsSamplePlaneSet)
			{
				if (!annotationPos.Z.HasValue)
					annotationPos = new Position(annotationPos.X, annotationPos.Y, Length.FromMeters(0), annotationPos.R, annotationPos.AT, annotationPos.BT);
			}

			samplePos = annotationPos;
			mechanicalPos = semManager.Stage.StageToMechanical(annotationPos);
		}

		/// <summary>
		/// Builds a metadata StagePosition from X, Y and Z in meters and R and AT in radians. An
		/// absent axis takes its type's default value, and the last argument is always 0.
		/// </summary>
		private StagePosition GetMetadataPosition(Position basePos)
		{
			return new StagePosition(basePos.X.GetValueOrDefault().Meters, basePos.Y.GetValueOrDefault().Meters, basePos.Z.GetValueOrDefault().Meters,
				basePos.R.GetValueOrDefault().Radians, basePos.AT.GetValueOrDefault().Radians, 0);
		}

		#region IAutoTemBridgeService implementation

		/// <summary>
		/// These events are raised from Connect and Disconnect, including the implicit disconnect
		/// when a name reconnects. Clients dropped by ForAllClients raise neither event.
		/// </summary>
		public event EventHandler<ClientEventArgs> ClientConnected;
		public event EventHandler<ClientEventArgs> ClientDisconnected;

		/// <summary>
		/// Must run inside a WCF operation, because the callback channel is taken from
		/// OperationContext.Current. Reconnecting under an existing name replaces the old callback
		/// and raises ClientDisconnected and then ClientConnected.
		/// </summary>
		public void Connect(string clientName)
		{
			var callback = OperationContext.Current.GetCallbackChannel<IAutoTemBridgeServiceCallback>();
			if (connectedClients.Keys.Contains(clientName))
			{
				connectedClients.Remove(clientName);
				ClientDisconnected?.Invoke(this, new ClientEventArgs(clientName));
			}
			connectedClients.Add(clientName, callback);
			ClientConnected?.Invoke(this, new ClientEventArgs(clientName));
		}

		/// <summary>
		/// Unknown names are rejected with an exception instead of being ignored.
		/// </summary>
		public void Disconnect(string clientName)
		{
			if (!connectedClients.Keys.Contains(clientName))
				throw new InvalidOperationException("Cannot find callback");

			connectedClients.Remove(clientName);

			ClientDisconnected?.Invoke(this, new ClientEventArgs(clientName));
		}

		/// <summary>
		/// A client whose callback throws is logged and collected, then removed after the loop,
		/// because a Dictionary cannot be modified while it is being enumerated.
		/// </summary>
		private void ForAllClients(Action<IAutoTemBridgeServiceCallback> action)
		{
			var deadClients = new List<string>();
			foreach (var client in connectedClients)
			{
				try
				{
					action(client.Value);
				}
				catch (Exception ex)
				{
					Log.Error(this, "Cannot communicate with AutoTem client " + client.Key, ex);
					deadClients.Add(client.Key);
				}
			}

			foreach (var client in deadClients)
				connectedClients.Remove(client);
		}

		/// <summary>
		/// Returns null when no project is open. The lock flag is false when there are no project
		/// settings.
		/// </summary>
		public ProjectDefinition GetProject()
		{
			if (projectManagerService.CurrentProject == null)
				return null;

			return new ProjectDefinition(projectManagerService.CurrentProject.Guid, projectManagerService.CurrentProject.DisplayName,
				projectSettingsHolder.ProjectSettings != null && projectSettingsHolder.ProjectSettings.IsLocked, GetAllSites());
		}

		/// <summary>
		/// Any exception while setting the flag, including one caused by missing ProjectSettings,
		/// is logged and reported to the client as NoProjectFault.
		/// </summary>
		public void SetProjectLocked(bool locked)
		{
			if (projectManagerService.CurrentProject == null)
				throw new FaultException<NoProjectFault>(new NoProjectFault());

			try
			{
				projectSettingsHolder.ProjectSettings.IsLocked = locked;
			}
			catch (Exception ex)
			{
				Log.Error(this, "Exception when trying to lock/unlock project", ex);
				throw new FaultException<NoProjectFault>(new NoProjectFault());
			}
		}

		/// <summary>
		/// Uses the same fault mapping as SetProjectLocked: a missing project or any read failure
		/// becomes NoProjectFault.
		/// </summary>
		public bool IsProjectLocked()
		{
			if (projectManagerService.CurrentProject == null)
				throw new FaultException<NoProjectFault>(new NoProjectFault());

			try
			{
				return projectSettingsHolder.ProjectSettings.IsLocked;
			}
			catch (Exception ex)
			{
				Log.Error(this, "Exception when trying to read project lock", ex);
				throw new FaultException<NoProjectFault>(new NoProjectFault());
			}
		}

		/// <summary>
		/// The folder is looked up by this plugin's Guid; the current project is only checked for
		/// existence.
		/// </summary>
		public string GetProjectPath()
		{
			if (projectManagerService.CurrentProject == null)
				throw new FaultException<NoProjectFault>(new NoProjectFault());

			try
			{
				return configurationProvider.GetPluginProjectFolder(PluginGuidHolder.Guid);
			}
			catch (Exception ex)
			{
				Log.Error(this, "Exception when trying to get project path", ex);
				throw new FaultException<NoProjectFault>(new NoProjectFault());
			}
		}

		/// <summary>
		/// Returns the cache list itself, not a copy.
		/// </summary>
		public List<SiteDefinition> GetAllSites()
		{
			return cachedSiteDefinitions;
		}

		/// <summary>
		/// Returns null when no cached site has this Guid.
		/// </summary>
		public SiteDefinition GetSite(Guid guid)
		{
			return cachedSiteDefinitions.Find(s => s.Guid == guid);
		}

		/// <summary>
		/// The status is written only when it differs. SiteParameters_PropertyChanged is detached
		/// during the write, so no OnSiteUpdated goes out and the cache is refreshed directly. For
		/// example, changing to status B adds the timeline note "Status changed to 'B'".
		/// </summary>
		public void SetSiteStatus(Guid guid, ELamellaStatus status)
		{
			var annotation = cachedLayers.Keys.FirstOrDefault(a => a.Guid == guid);
			if (annotation == null)
				throw new FaultException<SiteNotFoundFault>(new SiteNotFoundFault(guid));

			if (!cryoLayerManager.IsLayerOfType(annotation, LayerType.Lamella))
				return;

			var siteParams = cachedLayers[annotation];
			if (siteParams != null && siteParams.LamellaStatus != status)
			{
				siteParams.PropertyChanged -= SiteParameters_PropertyChanged;

				siteParams.LamellaStatus = status;
				siteParams.TimelineItems.Add(new SiteTimelineNote(DateTime.Now, string.Format("Status changed to '{0}'", status)));

				siteParams.PropertyChanged += SiteParameters_PropertyChanged;

				ReplaceCachedSiteDefinition(CreateSiteDefinition(annotation, siteParams));
			}
		}

		/// <summary>
		/// The incoming SAL position is converted to the base type and compared with the stored
		/// one; nothing happens when they are equal. As in SetSiteStatus, the handler is detached
		/// during the write, a timeline note is added, and clients are not notified.
		/// </summary>
		public void SetSiteMillingPosition(Guid guid, SalPosition millingPos)
		{
			var annotation = cachedLayers.Keys.FirstOrDefault(a => a.Guid == guid);
			if (annotation == null)
				throw new FaultException<SiteNotFoundFault>(new SiteNotFoundFault(guid));

			if (!cryoLayerManager.IsLayerOfType(annotation, LayerType.Lamella))
				return;

			var siteParams = cachedLayers[annotation];
			var millingPosition = millingPos.ToBaseType();

			if (siteParams != null && siteParams.LamellaPosition != millingPosition)
			{
				siteParams.PropertyChanged -= SiteParameters_PropertyChanged;

				siteParams.LamellaPosition = millingPosition;
				siteParams.TimelineItems.Add(new SiteTimelineNote(DateTime.Now, string.Format("Milling/Lamella position set to '{0}'", millingPos)));

				siteParams.PropertyChanged += SiteParameters_PropertyChanged;

				ReplaceCachedSiteDefinition(CreateSiteDefinition(annotation, siteParams));
			}
		}

		/// <summary>
		/// Enabled maps to the layer's Visible flag. Layer_PropertyChanged is detached around the
		/// write so no OnSiteUpdated is sent, and the cached definition is then rebuilt whether or
		/// not the value changed.
		/// </summary>
		public void SetSiteEnabled(Guid guid, bool enabled)
		{
			var annotation = cachedLayers.Keys.FirstOrDefault(a => a.Guid == guid);
			if (annotation == null)
				throw new FaultException<SiteNotFoundFault>(new SiteNotFoundFault(guid));

			if (!cryoLayerManager.IsLayerOfType(annotation, LayerType.Lamella))
				return;

			if (annotation is INotifyPropertyChanged notifyLayer)
				notifyLayer.PropertyChanged -= Layer_PropertyChanged;

			annotation.Visible = enabled;

			if (annotation is INotifyPropertyChanged notifyLayer2)
				notifyLayer2.PropertyChanged += Layer_PropertyChanged;

			var siteParams = cachedLayers[annotation];
			if (siteParams != null)
				ReplaceCachedSiteDefinition(CreateSiteDefinition(annotation, siteParams));
		}

		/// <summary>
		/// Returns the pick position inside the chosen tile, normalized, and its serialized
		/// metadata, or an empty string when there is none.
		/// </summary>
		public SiteImageData GetSiteImageData(Guid guid)
		{
			var sitePickData = GetSiteImageDataInternal(guid);
			if (sitePickData == null)
				throw new FaultException<SiteImageNotFoundFault>(new SiteImageNotFoundFault(guid));

			return new SiteImageData(sitePickData.NormalizedXPos, sitePickData.NormalizedYPos,
				sitePickData.ImageMetadata != null ? sitePickData.ImageMetadata.Serialize() : string.Empty);
		}

		/// <summary>
		/// Opens a new stream for the tile chosen by GetSiteImageDataInternal; the stream opened
		/// there was used only to read metadata.
		/// </summary>
		public Stream GetSiteImageStream(Guid guid)
		{
			var sitePickData = GetSiteImageDataInternal(guid);
			if (sitePickData == null)
				throw new FaultException<SiteImageNotFoundFault>(new SiteImageNotFoundFault(guid));

			var stream = imageDataService.GetTileImageStream(sitePickData.TileLayer.Guid, sitePickData.Row, sitePickData.Column);
			if (stream == null)
				throw new FaultException<SiteImageStreamFault>(new SiteImageStreamFault(guid));

			return stream;
		}

		/// <summary>
		/// Picks at the site's viewer position and uses the first tile layer that yields at least
		/// one readable tile. Its tiles are read last to first, and each stream is disposed after
		/// its metadata is read. The newest acquisition time wins; ties and tiles without a time
		/// keep the earlier entry. For example, tiles 0, 1 and 2 are stored in the order 2, 1, 0;
		/// with times 10:00, none and 11:00 respectively, tile 0 is returned.
		/// </summary>
		private TilePickData GetSiteImageDataInternal(Guid guid)
		{
			var annotation = cachedLayers.Keys.FirstOrDefault(a => a.Guid == guid);
			if (annotation == null)
				return null;

			var siteParams = cachedLayers[annotation];
			if (siteParams != null)
			{
				var viewerPos = viewerService.GetViewerPos(annotation);
				var pickResults = viewerService.Pick(viewerPos);
				foreach (var layer in pickResults.Layers)
				{
					if (!(layer.Layer is ITileLayer) || !(layer.Tiles.Count > 0))
						continue;

					var tilePickData = new List<TilePickData>();
					var tileLayer = layer.Layer as ITileLayer;
					for (int i = layer.Tiles.Count - 1; i >= 0; i--)
					{
						using (var stream = imageDataService.GetTileImageStream(tileLayer.Guid, layer.Tiles[i].Row, layer.Tiles[i].Column))
						{
							if (stream == null)
								continue;

							var imageMetadata = metadataService.GetImageMetadata<MetadataQuantified>(stream);

							tilePickData.Add(new TilePickData(tileLayer, layer.Tiles[i].Row, layer.Tiles[i].Column, layer.Tiles[i].NormalizedXPosInTile,
								layer.Tiles[i].NormalizedYPosInTile, imageMetadata));
						}
					}

					// If every stream in this layer was null, the loop moves on to the next picked
					// layer.
					if (tilePickData.Count > 0)
					{
						var newestTile = tilePickData[0];
						var newestAcqTime = newestTile.ImageMetadata?.Acquisition?.AcquisitionDatetime;
						for (int i = 1; i < tilePickData.Count; i++)
						{
							var acqTime = tilePickData[i].ImageMetadata?.Acquisition?.AcquisitionDatetime;
							if (acqTime == null)
								continue;

							if (!newestAcqTime.HasValue || acqTime.Value > newestAcqTime.Value)
							{
								newestAcqTime = acqTime;
								newestTile = tilePickData[i];
							}
						}
						return newestTile;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// A NoProjectException becomes NoProjectFault; any other failure is reported as
		/// SiteNotFoundFault for this Guid.
		/// </summary>
		public string GetSiteMetadataPath(Guid guid)
		{
			var annotation = cachedLayers.Keys.FirstOrDefault(a => a.Guid == guid);
			if (annotation == null)
				throw new FaultException<SiteNotFoundFault>(new SiteNotFoundFault(guid));

			try
			{
				return configurationProvider.GetLayerMetaDataFolder(annotation);
			}
			catch (NoProjectException ex)
			{
				Log.Error(this, "Exception when trying to get site metadata path", ex);
				throw new FaultException<NoProjectFault>(new NoProjectFault());
			}
			catch (Exception ex)
			{
				Log.Error(this, "Exception when trying to get site metadata path", ex);
				throw new FaultException<SiteNotFoundFault>(new SiteNotFoundFault(guid));
			}
		}

		#endregion IAutoTemBridgeService implementation
    }
}
