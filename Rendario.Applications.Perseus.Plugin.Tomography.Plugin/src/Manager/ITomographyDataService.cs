/*
 * Reads and attaches tomography parameters on layers: root parameters on the root group, group
 * parameters on each batch position group, and area parameters on annotation layers. Each kind has
 * a Get and a GetOrCreate member, and GetParameters is overloaded by argument type.
 */
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Applications.SciencesAppsShared.Types;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
	public interface ITomographyDataService
	{
		BatchPositionRootParameters GetRootParameters(ILayerGroup rootGroup);
		BatchPositionRootParameters GetOrCreateRootParameters(ILayerGroup rootGroup);

		BatchPositionGroupParameters GetParameters(ILayerGroup positionGroup);
		BatchPositionGroupParameters GetOrCreateParameters(ILayerGroup positionGroup);
		void SetUpBatchPositionGroupParameters(Imports.BatchPositionParameters sourceParameters, BatchPositionGroupParameters targetParameters);
		BatchPositionAreaParameters GetParameters(IAnnotationLayer positionLayer);
		BatchPositionAreaParameters GetOrCreateParameters(IAnnotationLayer positionLayer);
		/// <summary>
		/// Takes the interface type, so exposure area parameters, which extend it, are accepted
		/// too.
		/// </summary>
		void SetUpBatchPositionAreaParameters(ITemplateAreaParameters sourceParameters, BatchPositionAreaParameters targetParameters);
	}
}
