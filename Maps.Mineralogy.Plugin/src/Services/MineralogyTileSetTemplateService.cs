/*
 * Keeps mineralogy tile set templates keyed by SemTileSetTemplateId, drawn from two sources.
 * Factory templates are added in memory at run time, and user templates are stored in an XML file
 * in the mineralogy system directory. User templates are read once at construction, and the whole
 * list is written back after each save or delete. Lookups search factory templates first, so a
 * factory template hides a stored one with the same id.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Interfaces;
    using Common.Interfaces;
    using Common.TileSetParameters.Template;
    using SystemInterface.IO;

    public class MineralogyTileSetTemplateService : IMineralogyTileSetTemplateService
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IFile fileWrapper;

        /// <summary>
        /// Serializes the whole user template list as one document; there are no writes of single
        /// templates.
        /// </summary>
        private readonly IDataContractSerializerWrapper<List<MineralogyTileSetTemplate>> mineralogyTileSetTemplateSerializer;
        private readonly string tileSetTemplatesFile;
        /// <summary>
        /// Never written to disk; a factory template lasts only as long as this instance.
        /// </summary>
        private readonly List<IMineralogyTileSetTemplate> factoryTemplates;
        private List<MineralogyTileSetTemplate> templates;
        /// <summary>
        /// Set only by a failed load and never cleared, so it blocks every later save for this
        /// instance.
        /// </summary>
        private bool templatesFileUnreadable;

        public MineralogyTileSetTemplateService(IMineralogyLoggingService mineralogyLoggingService, IMineralogySystemDataService mineralogySystemDataService, IDataContractSerializerWrapperFactory dataContractSerializerWrapperFactory, IPath pathWrapper, IFile fileWrapper)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.fileWrapper = fileWrapper;

            mineralogyTileSetTemplateSerializer = dataContractSerializerWrapperFactory.Create<List<MineralogyTileSetTemplate>>();
            tileSetTemplatesFile = pathWrapper.Combine(mineralogySystemDataService.MineralogySystemDirectory, "MineralogyTileSetTemplates.xml");
            factoryTemplates = new List<IMineralogyTileSetTemplate>();

            templates = LoadTemplatesFromDisk();
        }

        /// <summary>
        /// Ids are not checked for duplicates; when two share an id, the lookup returns the one
        /// added first.
        /// </summary>
        public void AddFactoryTemplate(IMineralogyTileSetTemplate factoryTemplate)
        {
            factoryTemplates.Add(factoryTemplate);
        }

        /// <summary>
        /// Returns null when neither list holds the id.
        /// </summary>
        public IMineralogyTileSetTemplate GetMineralogyTemplate(Guid semTileSetTemplateId)
        {
            foreach (var factoryTemplate in factoryTemplates)
            {
                if (factoryTemplate.SemTileSetTemplateId == semTileSetTemplateId)
                {
                    return factoryTemplate;
                }
            }
            foreach (var template in templates)
            {
                if (template.SemTileSetTemplateId == semTileSetTemplateId)
                {
                    return template;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces any stored template with the same id, so at most one stored template exists per
        /// id, and then writes the list to disk.
        /// </summary>
        public void SaveNewTemplate(IMineralogyTileSetTemplate newTemplate)
        {
            templates.RemoveAll(x => x.SemTileSetTemplateId == newTemplate.SemTileSetTemplateId);
            // Any other implementation is stored as a copy in the class the templates file holds.
            templates.Add(newTemplate as MineralogyTileSetTemplate ?? new MineralogyTileSetTemplate { SemTileSetTemplateId = newTemplate.SemTileSetTemplateId, TileSetParameters = newTemplate.TileSetParameters });
            SaveTemplates();
        }

        /// <summary>
        /// An unknown id does nothing and causes no write.
        /// </summary>
        public void DeleteTemplate(Guid semTileSetTemplateId)
        {
            var existingTemplate = templates.FirstOrDefault(x => x.SemTileSetTemplateId == semTileSetTemplateId);
            if (existingTemplate != null)
            {
                templates.Remove(existingTemplate);
                SaveTemplates();
            }
        }

        /// <summary>
        /// Errors are logged and not thrown, including the exception raised on purpose for an
        /// unreadable file, so the list in memory and the file can differ after this returns.
        /// </summary>
        private void SaveTemplates()
        {
            try
            {
                // A file that could not be read at startup is not written over, so its templates
                // are still there for the next start.
                if (templatesFileUnreadable)
                {
                    throw new InvalidOperationException("The templates file could not be read at startup.");
                }
                mineralogyTileSetTemplateSerializer.Save(tileSetTemplatesFile, templates);
            }
            catch (Exception ex)
            {
                mineralogyLoggingService.Error("Failed to save mineralogy templates from disk to : " + tileSetTemplatesFile, ex);
            }
        }

        private List<MineralogyTileSetTemplate> LoadTemplatesFromDisk()
        {
            // A missing file is the normal first-run case and does not set
            // templatesFileUnreadable, so later saves create the file.
            if (!fileWrapper.Exists(tileSetTemplatesFile))
            {
                return new List<MineralogyTileSetTemplate>();
            }
            try
            {
                return mineralogyTileSetTemplateSerializer.Read(tileSetTemplatesFile);
            }
            catch (Exception ex)
            {
                mineralogyLoggingService.Error("Failed to load mineralogy templates from disk at : " + tileSetTemplatesFile, ex);
                // An unreadable file gives an empty list, and saves then leave that file as it is.
                templatesFileUnreadable = true;
                return new List<MineralogyTileSetTemplate>();
            }
        }
    }
}
