/*
 * Loads and saves standard locations as StandardLocations.xml in the mineralogy system directory,
 * through a data contract serializer made by the injected factory. The full path is fixed once, in
 * the constructor. Loading returns null both when the file is missing and when it holds no
 * locations, so callers handle a single "nothing stored" case. Saving ignores null or empty
 * collections, so an empty list never replaces an existing file.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using SystemInterface.IO;

namespace Maps.Mineralogy.Plugin.Common
{
    public class StandardLocationsFileHandler : IStandardLocationFileHandler
    {        
        private readonly IDataContractSerializerWrapper<StandardLocations> standardLocationsSerializer;
        private readonly string standardLocationsDirPath;
        private readonly string standardLocationsSaveFileName;
        private readonly IFile fileWrapper;

        public StandardLocationsFileHandler(IMineralogySystemDataService mineralogySystemDataService
                                           ,IPath pathWrapper
                                           ,IFile fileWrapper
                                           ,IDataContractSerializerWrapperFactory dataContractSerializerWrapperFactory)
        {
            this.standardLocationsSerializer = dataContractSerializerWrapperFactory.Create<StandardLocations>();
            this.standardLocationsDirPath = mineralogySystemDataService.MineralogySystemDirectory;
            // Resolved at construction, so a later change to the system directory isn't picked up
            // by this instance.
            this.standardLocationsSaveFileName = pathWrapper.Combine(standardLocationsDirPath, "StandardLocations.xml");           
            this.fileWrapper = fileWrapper;
        }

        public StandardLocations LoadStandardLocations()
        {           
            if (this.fileWrapper.Exists(standardLocationsSaveFileName) == false)
            {
                return null;
            }
            
            var deserializedStandards = this.standardLocationsSerializer.Read(this.standardLocationsSaveFileName);

            // An empty stored list is reported as null, the same as a missing file.
            if (deserializedStandards.Locations.Count == 0)
            {
                return null;
            }

            return deserializedStandards;
        }

        public void SaveStandardLocations(StandardLocations locations)
        {
            if (locations == null)
            {
                return;
            }

            // Because empty sets are skipped, clearing every standard can't be written through
            // this method; the previous file stays as it was.
            if (locations.Locations.Count == 0)
            {
                return;
            }
            this.standardLocationsSerializer.Save(standardLocationsSaveFileName, locations);
        }
    }
}
