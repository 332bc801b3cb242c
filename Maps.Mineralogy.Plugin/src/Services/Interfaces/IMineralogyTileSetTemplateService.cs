/*
 * Manages mineralogy tile-set templates keyed by SEM template Guid. Callers can look one up, add a
 * factory template, save a new template or delete one by id.
 */
using System;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Template;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogyTileSetTemplateService
    {
        IMineralogyTileSetTemplate GetMineralogyTemplate(Guid semTileSetTemplateId);

        void AddFactoryTemplate(IMineralogyTileSetTemplate factoryTemplate);

        void SaveNewTemplate(IMineralogyTileSetTemplate newTemplate);

        void DeleteTemplate(Guid semTileSetTemplateId);
    }
}
