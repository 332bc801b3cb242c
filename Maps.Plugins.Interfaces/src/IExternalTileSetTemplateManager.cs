using System;
using System.Collections.Generic;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Lets a plugin store its own parameters inside templates owned by another plugin, either by
    /// template or by its plugin guid.
    /// </summary>
    public interface IExternalTileSetTemplateManager
    {
        bool CanServe(ITileSetTemplate template);
        bool CanServe(Guid guid);
        void OnSaveTemplate(ITileSetTemplate template);
        void OnLoadTemplate(ITileSetTemplate template);
        /// <summary>
        /// The parameters arrive as an untyped object, so the implementer must cast them to its own
        /// type.
        /// </summary>
        void ApplyTemplateToTileSet(ITileLayer tileLayer, Object externallParameters);
        void OnApplyTileLayer(ITileSetTemplate template, ITileLayer tileLayer);

        /// <summary>
        /// This method will create factory templates that are exclusive to the external plugin
        /// </summary>
        /// <param name="factoryTemplatesForMode">The already existing factory templates, useful for naming</param>
        /// <param name="factoryTemplateCreation">A method that will create a default factory template in the right mode</param>
        void CreateFactoryTemplateForExternalPlugin(List<ITileSetTemplate> factoryTemplatesForMode, Func<Guid, ITileSetTemplate> factoryTemplateCreation);
    }
}
