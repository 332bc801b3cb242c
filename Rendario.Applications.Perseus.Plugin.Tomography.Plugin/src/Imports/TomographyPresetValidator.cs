/*
 * Three stateless checks run over PresetInfo lists: finding templates from an earlier import by
 * name, matching incoming presets against every required mode and type, and pairing incoming
 * presets with the existing templates they would replace. Each check builds a new result object
 * and leaves its inputs unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Services;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    /// <summary>
    /// Class for verifying tomography presets. 
    /// </summary>
    public class TomographyPresetValidator : ITomographyPresetValidator
    {
        /// <summary>
        /// Check if the Old Tomo Presets are still present in gui settings.
        /// </summary>
        /// <returns>List of presets.</returns>
        public List<PresetInfo> ValidateOldTomoPresetsPresent(List<PresetInfo> presets)
        {
            // Matching is case-sensitive and can occur anywhere in the name, so "Low dose from
            // Tomo (2)" matches but "FROM TOMO" does not. A preset with a null Name would throw
            // here.
            return presets.Where(x => x.PresetType == PresetType.Template && x.Name.Contains("from Tomo")).ToList();
        }

        public PresetValidatorResult ValidateAllPresetsAvailable(
            IEnumerable<InstrumentMode> instrumentModes,
            IEnumerable<PresetType> presetTypesToImport,
            IEnumerable<PresetInfo> newPresets)
        {
            PresetValidatorResult result = new PresetValidatorResult();

            foreach (var instrumentMode in instrumentModes)
            {
                foreach (var presetType in presetTypesToImport)
                {
                    // Only the first preset for each mode and type pair is kept, and any later
                    // duplicates are ignored. newPresets is enumerated again for every
                    // combination.
                    var foundPreset =
                        newPresets.FirstOrDefault(x => x.InstrumentMode == instrumentMode && x.PresetType == presetType);
                    if (foundPreset != null)
                    {
                        result.AvailablePresets.Add(foundPreset);
                    }
                    else
                    {
                        // A placeholder records the gap, named after its preset type.
                        result.MissingPresets.Add(new PresetInfo()
                            {InstrumentMode = instrumentMode, PresetType = presetType, Name = presetType.ToString()});
                    }
                }
            }


            // A mode counts as available if at least one of its types was found. For example, with
            // modes TEM and STEM, types A and B, and only TEM-A present, AvailableModes is [TEM]
            // and MissingModes is [STEM]. MissingPresets then holds TEM-B, STEM-A and STEM-B.
            result.AvailableModes = result.AvailablePresets.Select(x => x.InstrumentMode).Distinct().ToList();
            result.MissingModes = instrumentModes.Where(x => result.AvailableModes.All(y => x != y)).ToList();
            return result;
        }

        public ExistingPresetsValidatorResult ValidatePresetsAlreadyExist(
            List<PresetInfo> existingPresetTemplates,
            List<PresetInfo> newPresets)
        {
            ExistingPresetsValidatorResult validatorResult = new ExistingPresetsValidatorResult();

            foreach (var newPreset in newPresets)
            {
                var existingPresetsToOverwrite =
                    existingPresetTemplates.Where(x =>
                            x.InstrumentMode == newPreset.InstrumentMode && x.PresetType == newPreset.PresetType)
                        .ToList();


                // A new preset that matches several existing templates of the same mode and type
                // is added once to ExistingPresets but produces one overwrite pair per template. A
                // preset with no match goes to NewPresets.
                if (existingPresetsToOverwrite.Count() > 0)
                {
                    validatorResult.ExistingPresets.Add(newPreset);

                    foreach (var existingPreset in existingPresetsToOverwrite)
                    {
                        validatorResult.TemplatesToOverwrite.Add((existingPreset, newPreset));
                    }
                }
                else
                {
                    validatorResult.NewPresets.Add(newPreset);
                }
            }
            
            return validatorResult;
        }
    }
}
