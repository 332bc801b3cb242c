using Maps.Plugins.Interfaces;
using Maps.Plugins;
using System;
using Rendario.Types;
using System.Collections.Generic;

namespace Maps.Plugins.Interfaces
{
    public interface ITileSetTemplateManager : IPluginDescriptor
    {
        /// <summary>
        /// Can the plugin server this tile set template
        /// </summary>
        bool CanServe(ITileSetTemplate template);

        /// <summary>
        /// Reports whether the template can be applied to the given layer.
        /// </summary>
        bool CanApplyTemplateOn(ITileLayer tileLayer, ITileSetTemplate template);

        /// <summary>
        /// Called when a template is loaded; the return value reports success.
        /// </summary>
        bool OnLoadTemplate(ITileSetTemplate template);

        /// <summary>
        /// Called when a template is saved; the return value reports success.
        /// </summary>
        bool OnSaveTemplate(ITileSetTemplate template);

        /// <summary>
        /// Builds template content from an existing tile layer.
        /// </summary>
        bool OnCreateTemplate(ITileLayer tileLayer, ITileSetTemplate template);

        /// <summary>
        /// Copies content from sourcetemplate into targetTemplate.
        /// </summary>
        bool OnUpdateTemplate(ITileSetTemplate targetTemplate, ITileSetTemplate sourcetemplate);

        /// <summary>
        /// This method is called when factory templates are created, typically at startup. It should create one template per mode it owns.
        /// </summary>
        /// <param name="mode">The mode for which the template is created</param>
        /// <param name="factoryTemplateCreation">A method that will create a factory template in the right mode. 
        /// The guid corresponds to the one of the plugin for which the external templates will be created.</param>
        /// <returns>A list of templates</returns>
        List<ITileSetTemplate> CreateFactoryTemplates(string mode, Func<Guid, ITileSetTemplate> factoryTemplateCreation);

        /// <summary>
        /// OnCreateTileLayer handles creating a layer from a template; OnApplyTileLayer handles
        /// applying a template to a layer that already exists.
        /// </summary>
        bool OnCreateTileLayer(ITileLayer tileLayer, ITileSetTemplate template);
        bool OnApplyTileLayer(ITileLayer tileLayer, ITileSetTemplate template);

        /// <summary>
        /// Returns the template mode string that matches the layer.
        /// </summary>
        string GetModeForTileLayer(ITileLayer layerAdapter);

        /// <summary>
        /// Calculates the total tileLayer size corresponding to that template
        /// </summary>
        /// <returns>The size, in meters, if the templates can calculate it</returns>
        SizeLength? CalculateTileLayerTemplateSize(ITileSetTemplate template);
    }
}
