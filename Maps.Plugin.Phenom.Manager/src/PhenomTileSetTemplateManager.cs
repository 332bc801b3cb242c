/*
 * Converts between per-layer acquisition parameters held in a cache and tile-set templates. A
 * template keeps its plugin parameters both as an object and as a Base64 string produced by
 * data-contract serialization. Applying a layer to a template copies every value and marks every
 * Use flag true. Creating a layer from a template copies only the values whose Use flag is set,
 * then pushes resolution, field width and pixel format onto the layer. Each path here that changes
 * a template's parameters object ends in SaveTemplate, which keeps the serialized string in step.
 * A template is served only when its tile layer carries this plugin's GUID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Types;
using Maps.Common.Extensions;
using Maps.Common.TilingMath;
using Maps.Common.Utils;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;
using Length = Rendario.Types.Length;

namespace Maps.Plugin.Phenom.Manager
{
    public class PhenomTileSetTemplateManager : ITileSetTemplateManager, IPluginDescriptor
    {
        /// <summary>
        /// Per-layer acquisition parameters, looked up by tile layer; both template and layer
        /// creation read and write through it.
        /// </summary>
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly PhenomTileLayerManager tileLayerManager;
        private readonly PhenomMicroscopeManager microscopeManager;

        public Guid PluginGuid => PluginGuidHolder.Guid;
        /// <summary>
        /// Fixed ID handed to the caller's factory delegate, so the factory template gets the same
        /// identity every time it is built.
        /// </summary>
        private readonly Guid PhenomFactoryTemplateId = new("{882E07FE-5625-4507-9191-5C84A5F1A365}");

        public PhenomTileSetTemplateManager(ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
                                            PhenomMicroscopeManager microscopeManager,
                                            PhenomTileLayerManager tileLayerManager)
        {
            this.tileLayerDataCache = tileLayerDataCache;
            this.tileLayerManager = tileLayerManager;
            this.microscopeManager = microscopeManager;
        }

        public bool CanServe(ITileSetTemplate template)
        {
            // Ownership is decided by the plugin GUID of the template's tile layer; a null
            // template is rejected before that property is read.
            return template != null && template.TileLayer.PluginGuid == PluginGuid;
        }

        public bool CanApplyTemplateOn(ITileLayer tileLayer, ITileSetTemplate template)
        {
            return tileLayerManager.CanServe(tileLayer) && CanServe(template);
        }

        public bool OnApplyTileLayer(ITileLayer tileLayer, ITileSetTemplate template)
        {
            if (!CanApplyTemplateOn(tileLayer, template))
            {
                return false;
            }

            // Layer settings flow into the template here: every value is copied, every Use flag is
            // set, and the result is saved.
            var parameters = tileLayerDataCache.GetOrCreateParameters(tileLayer);
            ApplyParametersToTemplate(template, parameters);
            return true;
        }

        public bool OnCreateTemplate(ITileLayer tileLayer, ITileSetTemplate template)
        {
            // Creating a template from a layer works the same way as applying the layer to an
            // existing template.
            return OnApplyTileLayer(tileLayer, template);
        }

        public bool OnCreateTileLayer(ITileLayer tileLayer, ITileSetTemplate template)
        {
            if (!CanApplyTemplateOn(tileLayer, template))
            {
                return false;
            }

            var parameters = tileLayerDataCache.GetOrCreateParameters(tileLayer);
            // Only values whose Use flag is set in the template overwrite the cached parameters;
            // all other values keep what the cache already held.
            ApplyTemplateToParameters(template, parameters);
            // The layer then mirrors the merged parameters: HFW is stored in meters, and HDR
            // selects 16-bit grayscale instead of 8-bit.
            tileLayer.SetScanResolution(parameters.Resolution.Width, parameters.Resolution.Height);
            tileLayer.TileHfw = Rendario.Applications.Perseus.Base.Types.Length.FromMeters(parameters.Hfw);
            tileLayer.PixelFormat = parameters.Hdr ? PixelFormats.Gray16 : PixelFormats.Gray8;
            return true;
        }

        public bool OnLoadTemplate(ITileSetTemplate template)
        {
            if (!CanServe(template))
            {
                return false;
            }

            // The string must be Base64 of the data-contract stream that SaveTemplate writes.
            using (var ms = new MemoryStream(Convert.FromBase64String(template.SerializedPluginParameters)))
            {
                var acqTemplate = DataContractSerializer.Deserialize<PhenomTemplateAcquisitionParameters>(ms);
                // A deserialization that yields null still leaves the template with default
                // parameters rather than none.
                if (acqTemplate == null)
                {
                    acqTemplate = new PhenomTemplateAcquisitionParameters();
                }

                template.PluginParametersObject = acqTemplate;
            }
            return true;
        }

        public bool OnSaveTemplate(ITileSetTemplate template)
        {
            if (!CanServe(template))
            {
                return false;
            }

            SaveTemplate(template);
            return true;
        }

        public bool OnUpdateTemplate(ITileSetTemplate targetTemplate, ITileSetTemplate sourcetemplate)
        {
            if (!CanServe(targetTemplate) || !CanServe(sourcetemplate))
            {
                return false;
            }

            // A source that holds no template parameters cannot update the target.
            var sourceParameters = sourcetemplate.PluginParametersObject as PhenomTemplateAcquisitionParameters;
            if (sourceParameters == null)
            {
                return false;
            }

            // This call forces every Use flag true, resets focus settings and saves. The source's
            // flags and focus settings are therefore copied back afterwards, and those changes
            // need the second save below.
            ApplyParametersToTemplate(targetTemplate, sourceParameters);
            // The cast holds because the call above has just made sure the target holds a template
            // parameters object.
            var targetParameters = (PhenomTemplateAcquisitionParameters)targetTemplate.PluginParametersObject;
            targetParameters.UseDetector = sourceParameters.UseDetector;
            targetParameters.UseFrameCount = sourceParameters.UseFrameCount;
            targetParameters.UseHdr = sourceParameters.UseHdr;
            targetParameters.UseHfw = sourceParameters.UseHfw;
            targetParameters.UseScanResolution = sourceParameters.UseScanResolution;
            targetParameters.UseSpotSize = sourceParameters.UseSpotSize;
            targetParameters.UseHighVoltage = sourceParameters.UseHighVoltage;
            targetParameters.UseContrast = sourceParameters.UseContrast;
            targetParameters.UseBrightness = sourceParameters.UseBrightness;
            targetParameters.UseVacuum = sourceParameters.UseVacuum;
            targetParameters.FocusSettings.CopyFrom(sourceParameters.FocusSettings);
            SaveTemplate(targetTemplate);
            return true;
        }

        public string GetModeForTileLayer(ITileLayer layerAdapter)
        {
            // Any layer with cached parameters is reported as SEM mode; other layers get an empty
            // string.
            if (tileLayerDataCache.GetParameters(layerAdapter) != null)
            {
                return "SEM";
            }
            else
            {
                return string.Empty;
            }
        }

        public List<ITileSetTemplate> CreateFactoryTemplates(string mode, Func<Guid, ITileSetTemplate> factoryTemplateCreation)
        {
            // The returned list has one element: the factory template built through the caller's
            // delegate.
            var templateRendarioNextGeneration = CreatePhenomFactoryTemplate(factoryTemplateCreation);
            return new List<ITileSetTemplate> { templateRendarioNextGeneration };
        }

        public SizeLength? CalculateTileLayerTemplateSize(ITileSetTemplate template)
        {
            var targetLayer = template.TileLayer;
            var parameters = new PhenomAcquisitionParameters();
            // The calculation starts from default parameters, takes live microscope settings when
            // connected, and then lets the template's enabled values override them, so the result
            // depends on the connection state.
            if (microscopeManager?.IsConnected == true)
            {
                microscopeManager.ApplyMicroscopeSettings(parameters);
            }
            ApplyTemplateToParameters(template, parameters);
            var imageFieldStageWidth = new Length(parameters.Hfw, LinearUnit.Meters);
            // Field height follows the scan aspect ratio; for example, an HFW of 500 µm at
            // 1024×768 gives 500 × 768 / 1024 = 375 µm.
            var imageFieldStageHeight = new Length(parameters.Hfw * (double)parameters.Resolution.Height / (double)parameters.Resolution.Width, LinearUnit.Meters);
            // The per-tile field, the column or row count and the overlap fraction together give
            // the total extent along each axis.
            var totalStageWidth = StagePositioning.GetTotalSize(targetLayer.Columns, imageFieldStageWidth, targetLayer.HorizontalOverlap);
            var totalStageHeight = StagePositioning.GetTotalSize(targetLayer.Rows, imageFieldStageHeight, targetLayer.VerticalOverlap);
            return new SizeLength(totalStageWidth.GetValue(LinearUnit.Meters), totalStageHeight.GetValue(LinearUnit.Meters), LinearUnit.Meters);
        }

        public void ApplyTemplateToParameters(ITileSetTemplate template, PhenomAcquisitionParameters targetParameters)
        {
            // Each value is copied only when its Use flag is set; focus settings are left alone.
            var templateParameters = template.PluginParametersObject as PhenomTemplateAcquisitionParameters;

            if (templateParameters.UseScanResolution)
            {
                targetParameters.Resolution = templateParameters.Resolution;
            }

            if (templateParameters.UseFrameCount)
            {
                targetParameters.FrameCount = templateParameters.FrameCount;
            }

            if (templateParameters.UseDetector)
            {
                targetParameters.Detector = templateParameters.Detector;
            }

            if (templateParameters.UseHdr)
            {
                targetParameters.Hdr = templateParameters.Hdr;
            }

            if (templateParameters.UseHfw)
            {
                targetParameters.Hfw = templateParameters.Hfw;
            }

            if (templateParameters.UseHighVoltage)
            {
                targetParameters.HighVoltage = templateParameters.HighVoltage;
            }

            if (templateParameters.UseSpotSize)
            {
                targetParameters.SpotSize = templateParameters.SpotSize;
            }

            if (templateParameters.UseContrast)
            {
                targetParameters.Contrast = templateParameters.Contrast;
            }

            if (templateParameters.UseBrightness)
            {
                targetParameters.Brightness = templateParameters.Brightness;
            }

            if (templateParameters.UseVacuum)
            {
                targetParameters.Vacuum = templateParameters.Vacuum;
            }

            // EDS parameters have no Use flag and are always copied into the target's existing
            // object.
            targetParameters.EdsParameters.CopyFrom(templateParameters.EdsParameters);
        }

        private ITileSetTemplate CreatePhenomFactoryTemplate(Func<Guid, ITileSetTemplate> basicTemplateCreation)
        {
            // The delegate creates the bare template for the fixed factory ID; only its tile HFW
            // and plugin parameters are set here.
            ITileSetTemplate factoryTemplate = basicTemplateCreation(PhenomFactoryTemplateId);

            // The layer's tile HFW is set to 1 mm, while the parameters below use 500 µm, and
            // ApplyTemplateToParameters reads the latter.
            factoryTemplate.TileLayer.TileHfw = Rendario.Applications.Perseus.Base.Types.Length.FromMeters(1e-3);

            // The defaults take the first resolution and the first detector mode the microscope
            // manager reports, so both lists must be non-empty when factory templates are created.
            var factoryTemplateParameters = new PhenomTemplateAcquisitionParameters
            {
                Resolution = microscopeManager.AvailableResolutions[0],
                Hfw = 500d * 1e-6,
                Detector = microscopeManager.SupportedDetectorModes[0],
                FrameCount = 1,
                Hdr = false,
                HighVoltage = 5000,
                SpotSize = 1,
                Brightness = 0.6,
                Contrast = 0.6,
                Vacuum = Vacuum.High,
                FocusSettings = new FocusSettings(),
                EdsParameters = new Maps.Plugin.Phenom.Manager.Acq_parameters.EdsParameters()
            };

            factoryTemplate.PluginParametersObject = factoryTemplateParameters;
            // Saving makes the Base64 string match the new parameters object.
            SaveTemplate(factoryTemplate);
            return factoryTemplate;
        }

        private void ApplyParametersToTemplate(ITileSetTemplate targetTemplate, PhenomAcquisitionParameters sourceParameters)
        {
            // A missing or differently typed parameters object is replaced by a fresh template
            // object before copying.
            var parameters = targetTemplate.PluginParametersObject as PhenomTemplateAcquisitionParameters;

            if (parameters == null)
            {
                parameters = new PhenomTemplateAcquisitionParameters();
                targetTemplate.PluginParametersObject = parameters;
            }

            // CopyFrom fills in the values; the lines below then mark every value as in use and
            // reset focus settings to defaults.
            parameters.CopyFrom(sourceParameters);
            parameters.UseDetector = true;
            parameters.UseFrameCount = true;
            parameters.UseHdr = true;
            parameters.UseHfw = true;
            parameters.UseScanResolution = true;
            parameters.UseSpotSize = true;
            parameters.UseHighVoltage = true;
            parameters.UseContrast = true;
            parameters.UseBrightness = true;
            parameters.UseVacuum = true;
            parameters.FocusSettings = new FocusSettings();

            SaveTemplate(targetTemplate);
        }

        private void SaveTemplate(ITileSetTemplate template)
        {
            using (var ms = new MemoryStream())
            {
                // The serialized bytes are stored as Base64 in the template's string property,
                // which OnLoadTemplate turns back into an object.
                DataContractSerializer.Serialize(ms, template.PluginParametersObject as PhenomTemplateAcquisitionParameters);
                template.SerializedPluginParameters = Convert.ToBase64String(ms.ToArray());
            }
        }
    }

    public static class PluginGuidHolder
    {
        /// <summary>
        /// Plugin identity shared by the template manager, the job creator and the job manager.
        /// </summary>
        public static readonly Guid Guid = new("{F72483FF-38BD-416F-99E7-3D083B8B8147}");
    }
}
