/*
 * Declares reading the tomography presets available for one instrument mode, returned as
 * microscope settings keyed by string. Dictionary keys are unique, so a reader cannot return two
 * presets under the same key.
 */
using System.Collections.Generic;

using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Xml.Serialization;
using Applications.SciencesAppsShared.Types;
using Rendario.Applications.Common.Services;
using Rendario.Applications.Common.Types;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Exports;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Maps.Plugins.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
	public interface ITomographyPresetReader
	{
		Dictionary<string,MicroscopeSettings> ReadPresets(InstrumentMode mode);
	}
}
