/*
 * Turns microscope presets into tile set templates. Acquisition parameters are created for the
 * mode, filled with defaults and then derived from the preset. A template is assembled in the
 * injected builder only when that derivation is valid. The builder holds the result, so the
 * overload that returns a template reads it back right after building.
 */
using Rendario.Applications.Common.Services;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Maps.Plugins.Interfaces;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    public class PresetToTemplateConverter : IPresetToTemplateConverter
    {
        private readonly ITemAcquisitionParametersFactory acqParamsFactory;
        private readonly ITemTileSetTemplateBuilder templateBuilder;
        private readonly IMicroscope microscope;

        public PresetToTemplateConverter(ITemTileSetTemplateBuilder templateBuilder, IMicroscope microscope)
        {
            this.templateBuilder = templateBuilder;
            this.microscope = microscope;
            acqParamsFactory = new TemAcquisitionParametersFactory();
        }

        public bool Convert(InstrumentMode mode, string templateName, MicroscopeSettings preset)
        {
            ITemAcquisitionParameters acquisitionParameters = acqParamsFactory.Create(mode).SetDefaults().DeriveValuesFrom(preset, microscope, out bool isValid);
            // An invalid derivation returns before the builder is touched, so no template is
            // started.
            if (!isValid)
            {
                return false;
            }

            // The chain's return value is dropped; the built template stays in templateBuilder
            // until GetTemplate is called.
            templateBuilder
                .CreateTemplate()
                .WithBasics(templateName, mode)
                .WithDefaultTileLayerProperties()
                .WithAcquisitionParameters(acquisitionParameters)
                .WithTileLayerResolutionHfwAndOrientation(mode, microscope, acquisitionParameters);

            return true;
        }

        public ITileSetTemplate Convert(InstrumentMode mode, PresetType presetType, string templateName, MicroscopeSettings preset)
        {
            if (Convert(mode, templateName, preset))
            {
                // Requires the template's plugin parameters object to implement IPresetParameters,
                // since the preset type is written through an as cast.
                ITileSetTemplate template = templateBuilder.GetTemplate();
                (template.PluginParametersObject as IPresetParameters).PresetType = presetType;
                return template;
            }

            return null;
        }
    }
}
