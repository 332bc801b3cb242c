/*
 * Imports the PlatterOffsets element of an XPS project file into the shared project settings. The
 * stage position becomes the platter offset, and the platter image guid is mapped to the guid it
 * received during this import. The work runs inside a dispatcher call, and the success flag it
 * sets is what TryRead returns.
 */
using System;
using System.Xml;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.Services;
using Maps.Common.Utils;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;
using Maps.Plugins.Services.Layers.DataCache;

namespace MapsPlugin.XPS.Manager
{
	public class PlatterOffsetReader : ZenvetoDataReaderBase
	{
		const string xpsNamespace = "http://www.thermofisher.com/schemas/xps";

		private XpsProjectSettingsHolder projectSettingsHolder;

		private IDispatcherService dispatcherService
		{
			get { return MapsServices.GetService<IDispatcherService>(); }
		}

		public PlatterOffsetReader(XpsProjectSettingsHolder projectSettingsHolder)
		{
			this.projectSettingsHolder = projectSettingsHolder;
		}

		public override bool TryRead(XmlNode xmlNode, IZenvetoDataReaderContext context)
		{
			// Any node that is not PlatterOffsets in the XPS namespace is declined with false and
			// the settings are left untouched, so another reader can take it.
			if (xmlNode.NamespaceURI != xpsNamespace || xmlNode.LocalName != "PlatterOffsets")
			{
				return false;
			}

			bool success = false;
			dispatcherService.Invoke(new Action(() =>
			{
				try
				{
					var platterPosition = Read<ZenvetoImageMatrix.ZenvetoPosition>("Position", xmlNode, context);
					// A missing PlatterImageGuid falls back to Guid.Empty instead of failing the
					// read.
					Guid platterImageGuid = Read<Guid>("PlatterImageGuid", xmlNode, context, Guid.Empty);

					projectSettingsHolder.ProjectSettings.PlatterOffset = platterPosition.StagePosition;
					// Guids in the file are translated through the context table. An image with no
					// entry is set to Guid.Empty rather than keeping the previous value.
					if (context.GuidTranslationTable.ContainsKey(platterImageGuid))
					{
						projectSettingsHolder.ProjectSettings.PlatterImageGuid = context.GuidTranslationTable[platterImageGuid];
					}
					else
					{
						projectSettingsHolder.ProjectSettings.PlatterImageGuid = Guid.Empty;
					}

					success = true;
				}
				catch (Exception ex)
				{
					// A failed read is logged and leaves success false for the caller.
					Log.Error("Exception while trying to read platter offsets", ex);
				}
			}));

			return success;
		}
	}
}
