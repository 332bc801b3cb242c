/*
 * Builds a TEM tile-set template through chained steps. CreateTemplate asks the templates service
 * for a new template owned by the TEM plug-in's GUID and keeps it in the builder's single template
 * field. Each With step then changes that same template, and GetTemplate returns it.
 * CreateTemplate must therefore come first, and calling it again starts a fresh template for every
 * later step.
 */
using System;
using System.Linq;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.Helper;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager
{
    /// <summary>
    /// Builds one TEM tile-set template step by step; GetTemplate hands out the last one built.
    /// </summary>
    public interface ITemTileSetTemplateBuilder
    {
        ITemTileSetTemplateBuilder CreateTemplate();

        ITemTileSetTemplateBuilder WithBasics(string templateName, InstrumentMode mode);

        ITemTileSetTemplateBuilder WithDefaultTileLayerProperties();

        ITemTileSetTemplateBuilder WithAcquisitionParameters(ITemAcquisitionParameters acquisitionParameters);

        ITemTileSetTemplateBuilder WithTileLayerResolutionHfwAndOrientation(InstrumentMode mode, IMicroscope microscope, ITemAcquisitionParameters acquisitionParameters);

        ITileSetTemplate GetTemplate();
    }

    public class TemTileSetTemplateBuilder : ITemTileSetTemplateBuilder
    {
        /// <summary>
        /// The TEM plug-in, which owns the templates built here.
        /// </summary>
        public static readonly Guid TemPluginGuid = new Guid("{9228DB87-59FE-48DB-819E-AF92F59751F5}");

        private readonly ITileSetTemplatesService tileSetTemplatesService;
        /// <summary>
        /// Null until CreateTemplate runs. Any With step before that throws a
        /// NullReferenceException.
        /// </summary>
        private ITileSetTemplate template;

        public TemTileSetTemplateBuilder(ITileSetTemplatesService tileSetTemplatesService)
        {
            this.tileSetTemplatesService = tileSetTemplatesService;
        }

        public ITemTileSetTemplateBuilder CreateTemplate()
        {
            template = tileSetTemplatesService.CreateTemplate(TemPluginGuid);
            return this;
        }

        public ITemTileSetTemplateBuilder WithBasics(string templateName, InstrumentMode mode)
        {
            template.DisplayName = templateName;
            // Stored as the Description text, e.g. "EFTEM". StringToInstrumentMode reads it back
            // case-insensitively.
            template.Mode = mode.InstrumentModeToString();
            return this;
        }

        public ITemTileSetTemplateBuilder WithDefaultTileLayerProperties()
        {
            // A 1 by 1 grid, that is, a single tile.
            template.TileLayer.Columns = 1;
            template.TileLayer.Rows = 1;
            return this;
        }

        public ITemTileSetTemplateBuilder WithAcquisitionParameters(ITemAcquisitionParameters acquisitionParameters)
        {
            // The template keeps the parameters object it is given.
            template.PluginParametersObject = acquisitionParameters;
            return this;
        }

        /// <summary>
        /// The tile width is the scan field of view in STEM, and the camera's field of view at the
        /// preset magnification otherwise (left as it is when the camera does not offer it).
        /// </summary>
        public ITemTileSetTemplateBuilder WithTileLayerResolutionHfwAndOrientation(InstrumentMode mode, IMicroscope microscope, ITemAcquisitionParameters acquisitionParameters)
        {
            // Parameters of the other type, or those whose key value is missing, match no case and
            // leave TileHfw unchanged.
            switch (acquisitionParameters)
            {
                case IAcquisitionParametersStem stem when stem.ScanFieldOfView.HasValue:
                    template.TileLayer.TileHfw = Length.FromMeters(stem.ScanFieldOfView.Value);
                    break;
                case IAcquisitionParametersTemEftem temEftem when temEftem.Magnification.HasValue:
                    // A null microscope, or no acquisition for the mode, makes the whole chain
                    // null. The match uses exact double equality: a preset magnification of 5000
                    // picks the entry whose MagnificationValue is 5000, and its FieldOfView
                    // becomes the tile width, but 4999.9 matches nothing.
                    var magnification = microscope?.GetAcquisitionForMode(mode)?.GetMagnificationsForCamera(temEftem.CameraName)
                        .FirstOrDefault(x => x.MagnificationValue == temEftem.Magnification.Value);
                    if (magnification != null)
                    {
                        template.TileLayer.TileHfw = Length.FromMeters(magnification.FieldOfView);
                    }

                    break;
            }

            // Returns the builder even when no width was set, so the chain goes on.
            return this;
        }

        public ITileSetTemplate GetTemplate()
        {
            return template;
        }
    }
}
