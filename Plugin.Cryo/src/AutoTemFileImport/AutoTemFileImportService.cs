/*
 * Reads an AutoTEM project description from a file and turns each listed site into an annotation
 * layer inside a new layer group. The public path overload opens the file and passes the stream to
 * the private overload. That overload deserializes an AutoTem graph built from the Instrument,
 * Project, Site, Parameters and Position contracts. Each site then gets a layer that is placed at
 * the site's position and coloured from the cryo settings. The layer is registered with the cryo
 * layer manager as a lamella, and a timeline note records the import.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;

using Maps.Common.Utils;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

using Plugin.Cryo.AutoTemFileImport;
using Plugin.Cryo.Manager;

namespace Plugin.Cryo.AutoTemFileImport
{
	/// <summary>
	/// Root contract: the file's root element must be named AutoTEM, and the empty namespace means
	/// it carries no namespace URI.
	/// </summary>
	[DataContract(Name = "AutoTEM", Namespace = "")]
	public class AutoTem
	{
		[DataMember(Order = 0)]
		public Instrument Instrument { get; set; }

		[DataMember(Order = 1)]
		public Project Project { get; set; }
	}

	public class AutoTemFileImportService : IAutoTemFileImportService
	{
		readonly ILayersManagerService layersManagerService;

		readonly CryoLayerManager cryoLayerManager;

		readonly SiteAnnotationManager siteManager;

		readonly CryoSettings cryoSettings;

		public AutoTemFileImportService(ILayersManagerService layersManagerService, CryoLayerManager cryoLayerManager, SiteAnnotationManager siteManager, CryoSettings cryoSettings)
		{
			this.layersManagerService = layersManagerService;
			this.cryoLayerManager = cryoLayerManager;
			this.siteManager = siteManager;
			this.cryoSettings = cryoSettings;
		}

		public void ImportProject(string fileName)
		{
			// FileShare.ReadWrite lets the file be read even while another process has it open for
			// writing.
			using (var inStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				ImportProject(inStream);
			}
		}

		void ImportProject(Stream stream)
		{
			AutoTem autoTem = Maps.Common.Utils.DataContractSerializer.Deserialize<AutoTem>(stream, null);
			// A null result ends the import before any layer group is created.
			if (autoTem == null)
			{
				return;
			}

			var layerGroup = layersManagerService.CreateLayerGroup("AutoTEM Lamella Sites", null, false, null);

			var sites = autoTem.Project.Sites;
			// List.Reverse works in place, so layers are created from the last listed site to the
			// first.
			sites.Reverse();

			foreach (var site in sites)
			{
				var autoTemLayerPosition = site.Parameters.Position;
				// The full name is needed because this namespace defines its own Position
				// contract; only X and Y come from the file, and the other four components are
				// zero.
				var layerPosition = new Rendario.Applications.Perseus.Base.Types.Position(autoTemLayerPosition.XLength.Value, autoTemLayerPosition.YLength.Value, 0d, 0d, 0d, 0d);
				var layer = layersManagerService.CreateAnnotationLayer(site.Name, layerGroup, layerPosition, Rendario.Applications.Perseus.Base.Types.Angle.Empty, Rendario.Applications.Perseus.Base.Types.Length.Empty, Rendario.Applications.Perseus.Base.Types.Length.Empty, siteManager, false, true, false, true);

				layer.Color = ToDrawingColor(cryoSettings.DefaultSiteColor);

				cryoLayerManager.AddLayer(layer, LayerType.Lamella);

				var siteParameters = cryoLayerManager.GetOrCreateParameters(layer) as SiteParameters;

				// DateTime.Now stamps the note in local time.
				siteParameters.TimelineItems.Add(new SiteTimelineNote(DateTime.Now, "Imported from file."));
			}
		}

		private static Color ToDrawingColor(System.Windows.Media.Color color)
		{
			return Color.FromArgb(color.A, color.R, color.G, color.B);
		}
	}
}
