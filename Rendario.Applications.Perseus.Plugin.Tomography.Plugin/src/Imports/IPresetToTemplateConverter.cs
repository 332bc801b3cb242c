/*
 * Declares turning preset microscope settings into templates for an instrument mode. One overload
 * takes a preset type and returns the tile-set template; the other leaves it out and returns only
 * a success flag.
 */
using Applications.SciencesAppsShared.Types;
using Rendario.Applications.Common.Services;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Maps.Plugins.Interfaces;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
	public interface IPresetToTemplateConverter
	{
		ITileSetTemplate Convert(InstrumentMode mode, PresetType presetType, string templateName, MicroscopeSettings preset);
		bool Convert(InstrumentMode mode, string templateName, MicroscopeSettings preset);
	}
}
