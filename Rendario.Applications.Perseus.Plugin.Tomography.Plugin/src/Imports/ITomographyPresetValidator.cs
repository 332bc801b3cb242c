/*
 * Declares three checks on presets: picking old tomography presets from a list, checking that the
 * new presets cover every requested mode and preset type, and finding which new presets already
 * exist as templates.
 */
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Exports;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using System.Collections.Generic;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    public interface ITomographyPresetValidator
	{
		List<PresetInfo> ValidateOldTomoPresetsPresent(List<PresetInfo> presets);
		PresetValidatorResult ValidateAllPresetsAvailable(IEnumerable<InstrumentMode> instrumentModes, IEnumerable<PresetType> presetTypesToImport, IEnumerable<PresetInfo> newPresets);
		ExistingPresetsValidatorResult ValidatePresetsAlreadyExist(List<PresetInfo> existingPresetTemplates, List<PresetInfo> newPresets);
    }
}
