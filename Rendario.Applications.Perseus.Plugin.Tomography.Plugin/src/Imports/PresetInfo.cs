/*
 * Plain holder describing one preset: its instrument mode, preset type, name, microscope settings
 * and a template GUID. It has no behavior of its own.
 */
using Rendario.Applications.Common.Services;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using System;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    public class PresetInfo
    {
        #region Public Properties

        public InstrumentMode InstrumentMode { get; set; }
        public PresetType PresetType { get; set; }
        public string Name { get; set; }
        public MicroscopeSettings MicroscopeSettings { get; set; }
        public Guid TemplateGuid { get; set; }

        #endregion
    }
}
