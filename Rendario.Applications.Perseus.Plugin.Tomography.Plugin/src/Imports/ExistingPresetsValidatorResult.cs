/*
 * Collects the outcome of checking presets against existing ones: pairs to overwrite, existing
 * presets and new presets.
 */
using Rendario.Applications.Common.Services;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using System.Collections.Generic;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    public class ExistingPresetsValidatorResult
    {
        #region Public Properties

        /// <summary>
        /// Each entry pairs an existing preset with a new one.
        /// </summary>
        public List<(PresetInfo Existing, PresetInfo New)> TemplatesToOverwrite { get; set; }
        public List<PresetInfo> ExistingPresets { get; set; }
        public List<PresetInfo> NewPresets { get; set; }

        #endregion

        #region Construction

        /// <summary>
        /// All three lists start empty, so callers can add to them and iterate them without null
        /// checks.
        /// </summary>
        public ExistingPresetsValidatorResult()
        {
            TemplatesToOverwrite = new List<(PresetInfo Existing, PresetInfo New)>();
            ExistingPresets = new List<PresetInfo>();
            NewPresets = new List<PresetInfo>();
        }

        #endregion
    }
}
