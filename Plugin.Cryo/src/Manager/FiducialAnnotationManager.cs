/*
 * Annotation manager that claims layers whose plugin guid matches this plugin. When such a layer
 * is created, it makes sure fiducial parameters exist for that layer in the shared layer data
 * cache.
 */
using System;

using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;

namespace Plugin.Cryo.Manager
{
	public class FiducialAnnotationManager : IAnnotationManager
	{
		#region Fields
		private readonly ILayerDataCache<FiducialParameters> fiducialParametersCache;
		#endregion
		#region Constructors

		public FiducialAnnotationManager(ILayerDataCache<FiducialParameters> fiducialParametersCache)
		{
			this.fiducialParametersCache = fiducialParametersCache;
		}

		#endregion
		#region Public properties

		public string DisplayName
		{
			get
			{
				return "FiducialManager";
			}
		}

		public string AnnotationDefaultName
		{
			get
			{
				return "Fiducial";
			}
		}

		public Guid PluginGuid
		{
			get
			{
				return PluginGuidHolder.Guid;
			}
		}
		
		public bool CanServe(IAnnotationLayer layer)
		{
			return layer.PluginGuid == PluginGuid;
		}

		public bool OnCreateNewAnnotationLayer(IAnnotationLayer layer)
		{
			// Layers of other plugins get no parameters and false; for this plugin's layers the
			// cache returns existing parameters or creates new ones.
			if (!this.CanServe(layer))
			{
				return false;
			}

			this.fiducialParametersCache.GetOrCreateParameters(layer);

			return true;
		}
		#endregion
	}
}
