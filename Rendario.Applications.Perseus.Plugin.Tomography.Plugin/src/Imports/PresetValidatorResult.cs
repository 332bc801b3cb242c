/*
 * Collects which instrument modes and presets were found available or missing. The constructor
 * starts all four lists empty, so callers can add to them without null checks.
 */
using System.Collections.Generic;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    public class PresetValidatorResult
    {
        #region Public Properties

        public List<InstrumentMode> AvailableModes { get; set; }
        public List<InstrumentMode> MissingModes { get; set; }
        public List<PresetInfo> AvailablePresets { get; set; }
        public List<PresetInfo> MissingPresets { get; set; }

        #endregion

        #region Construction

        public PresetValidatorResult()
        {
            AvailableModes = new List<InstrumentMode>();
            MissingModes = new List<InstrumentMode>();
            AvailablePresets = new List<PresetInfo>();
            MissingPresets = new List<PresetInfo>();
        }

        #endregion
    }
}
