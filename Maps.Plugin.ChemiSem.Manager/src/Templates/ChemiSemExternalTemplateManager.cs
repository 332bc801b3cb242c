/*
 * Connects EDS parameters to the host's tile set templates. A template carries the parameters in
 * two forms: as an EdsParameters object under the plugin's Guid, and as a Base64 string of its
 * data-contract serialisation for storage. OnLoadTemplate turns the string into the object and
 * OnSaveTemplate does the reverse. Parameters also flow from a template into a tile layer's stored
 * parameters, from a tile layer back into a template, and into a factory template built from the
 * SEM base factory template.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.Utils;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.SEM.API;
using Maps.Plugin.SEM.API.Services.Interfaces;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Eds_parameters;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics_implementations;
using Maps.Plugin.ChemiSem.Manager.Elements;
using Maps.Plugin.ChemiSem.Manager.Utils;

namespace Maps.Plugin.ChemiSem.Manager.Templates
{
    public class ChemiSemExternalTemplateManager : IExternalTileSetTemplateManager
    {
        private readonly IMixedLoggingService loggingService;
        private readonly ITileSetTemplatesService tileSetTemplatesService;
        private readonly IEdsParametersProvider edsParametersProvider;
        private const double factoryDwell = 5e-6; // this is the factory dwell for factory template for chemisem plugin
        private const uint factoryFrames = 10; // this is the factory frame for factory template for chemisem plugin
        private const double factoryHfw = 1e-3; // this is the factory hfw for factory template for chemisem plugin
        private readonly ScanResolution factoryResolution = new ScanResolution(512, 442);// this is the factory resolution for factory template for chemisem plugin

        //this is the guid to the factory template
        private readonly Guid SEMBaseFactoryTemplateId = new Guid("{98E79E37-6EF0-443F-B110-14B3606C87BA}");

        public ChemiSemExternalTemplateManager(IMixedLoggingService loggingService, ITileSetTemplatesService tileSetTemplateService, IEdsParametersProvider edsParametersProvider)
        {
            this.loggingService = loggingService;
            this.tileSetTemplatesService = tileSetTemplateService;
            this.edsParametersProvider = edsParametersProvider;
        }

        private Guid ParentPluginGuid => PluginGuidsHolder.SemPluginGuid;
        private Guid ChemiSemGuid => PluginGuidsHolder.Guid;

        /// <summary>
        /// A template or Guid is served when it belongs to the parent SEM plugin, not when it
        /// matches this plugin's own Guid.
        /// </summary>
        public bool CanServe(ITileSetTemplate template) => template.TileLayer.PluginGuid == this.ParentPluginGuid;

        public bool CanServe(Guid guid) => guid == this.ParentPluginGuid;

        public void OnLoadTemplate(ITileSetTemplate template)
        {
            // Comparing with true skips both a missing dictionary and a missing entry, and the
            // template is then left unchanged.
            if (template.SerializedExternalPluginParameters?.TryGetValue(ChemiSemGuid,out string serialisedParams) == true)
            {
                using (var stream = new MemoryStream(Convert.FromBase64String(serialisedParams)))
                {
                    var chemisemParams = DataContractSerializer.Deserialize<EdsParameters>(stream, new List<Type> { typeof(EdsParameters)});
                    template.AddOrUpdateExternallParameters(ChemiSemGuid, chemisemParams);
                }
            }
        }
  
        public void OnSaveTemplate(ITileSetTemplate template)
        {
            EdsParameters chemiSemParameters = null;

            // Reads the object under the same plugin Guid that OnLoadTemplate writes; the cast
            // throws InvalidCastException if a value of another type is stored there.
            if (template.ExternalPluginParameters.TryGetValue(PluginGuidsHolder.Guid, out var value))
            {
                chemiSemParameters = (EdsParameters)value;
            }

            if (chemiSemParameters != null)
            {
                using (var stream = new MemoryStream())
                {

                    DataContractSerializer.Serialize(stream, chemiSemParameters, false, new List<Type> { chemiSemParameters.GetType() });
                    // Replaces any earlier serialised string for this plugin with one built from
                    // the current object.
                    template.SerializedExternalPluginParameters[ChemiSemGuid] = Convert.ToBase64String(stream.ToArray());
                }
            }
        }

      
        public void ApplyTemplateToTileSet(ITileLayer tileLayer, object externallParameters)
        {
            // The active template is used only for its name in the log message.
            var template = tileSetTemplatesService.ActivateTemplate;
            var edsParameters = edsParametersProvider.GetOrCreateEdsParameters(tileLayer);
            if (edsParameters != null)
            {
                // Values are copied into the layer's existing parameter object rather than
                // replacing it, and the cast requires the passed object to be EdsParameters.
                edsParameters.CopyFrom((EdsParameters)externallParameters);
                loggingService.LogInfo(typeof(ChemiSemExternalTemplateManager), $"Template: {template.DisplayName} applied to tile set: {tileLayer.DisplayName}", nameof(this.ApplyTemplateToTileSet));
            }
        }

        public void OnApplyTileLayer(ITileSetTemplate template, ITileLayer tileLayer)
        {
            // Previous parameters are removed first. A fresh default object is stored even when
            // the layer has no parameters or has EDS acquisition off, so the template keeps no
            // earlier values.
            template.RemoveExternallParameters(ChemiSemGuid);
            var tileSetChemiSemParameters = new EdsParameters();
            var storedParams = edsParametersProvider.GetEdsParameters(tileLayer);
            if (storedParams != null && storedParams.PerformEdsAcquisition)
            {
                tileSetChemiSemParameters.CopyFrom(storedParams);
            }
            template.AddOrUpdateExternallParameters(ChemiSemGuid, tileSetChemiSemParameters);
            loggingService.LogInfo(typeof(ChemiSemExternalTemplateManager), $"Parameters from tile set: {tileLayer?.DisplayName} applied to template: {template?.DisplayName}", nameof(this.OnApplyTileLayer));
        }

        public void CreateFactoryTemplateForExternalPlugin(List<ITileSetTemplate> factoryTemplatesForMode, Func<Guid, ITileSetTemplate> factoryTemplateCreation)
        {
            // Only the SEM base factory template in Electron mode is used as the base; if it is
            // absent, no EDS factory template is added.
            var defaultEmTemplate = factoryTemplatesForMode.FirstOrDefault(t => t.Guid == SEMBaseFactoryTemplateId && t.Mode == "Electron");

            if (defaultEmTemplate != null)
            {
                ITileSetTemplate factoryTemplate = null;

                Guid factoryTemplateGuid = new Guid("9CA2DB8B-8A11-463E-AD13-99CECED9CB28");

                factoryTemplate = factoryTemplateCreation(factoryTemplateGuid);

                factoryTemplate.DisplayName = "Factory ChemiSEM Template";
                factoryTemplate.IsDefault = false;
                SetFactoryTemplateAcqParameters(factoryTemplate, defaultEmTemplate);
                // Inserting at index 0 puts the new template ahead of the others in the list.
                factoryTemplatesForMode.Insert(0, factoryTemplate);
            }

        }

        private void SetFactoryTemplateAcqParameters(ITileSetTemplate newTemplate, ITileSetTemplate semFactoryTemplate)
        {

            // Gets copies of the base template's acquisition parameters from the SEM API. The new
            // template uses the first as its plugin parameters, and the plane parameters are then
            // set to the factory frame count, dwell time and resolution.
            var (importTemplateAcqParameters, planeAcquisitionParameters) = SemApi.Current.SemTileSetInfo.GetCopyOfTemplateAcquisitionParameters(semFactoryTemplate);
            newTemplate.PluginParametersObject = importTemplateAcqParameters;
            planeAcquisitionParameters.NumberOfFrames = factoryFrames;
            planeAcquisitionParameters.DwellTimeInSeconds = factoryDwell;
            planeAcquisitionParameters.ScanResolution = factoryResolution;
          
            // The EDS parameters get the same dwell time and frame count as the plane parameters,
            // with acquisition switched on.
            newTemplate.AddOrUpdateExternallParameters(ChemiSemGuid, new EdsParameters() { PerformEdsAcquisition = true, DwellTimeInSeconds = factoryDwell, NumberOfFrames = factoryFrames });
            // TileHfw is set from factoryHfw in metres, giving 1 mm.
            newTemplate.TileLayer.TileHfw = new Length(factoryHfw, Length.LengthUnit.Meter);

        }

    }
}
