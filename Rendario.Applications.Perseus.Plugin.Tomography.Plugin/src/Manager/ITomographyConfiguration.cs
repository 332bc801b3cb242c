/*
 * Exposes eight preset types: one each for lamella sites, sites of interest, areas of interest and
 * batch positions, in a regular and a STEM variant.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
	public interface ITomographyConfiguration
	{
		PresetType LamellaSitePreset { get; }

		PresetType SiteOfInterestPreset { get; }

		PresetType AreaOfInterestPreset { get; }

		PresetType BatchPositionPreset { get; }

		PresetType StemLamellaSitePreset { get; }

		PresetType StemSiteOfInterestPreset { get; }

		PresetType StemAreaOfInterestPreset { get; }

		PresetType StemBatchPositionPreset { get; }
	}
}
