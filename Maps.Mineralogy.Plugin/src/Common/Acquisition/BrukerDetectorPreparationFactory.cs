/*
 * Builds BrukerDetectorPreparation instances from the services given to the factory. Each Create
 * returns a new instance with its own null CachedXRayHeaderInfo, so each one measures a fresh
 * baseline temperature and header spectrum on its first Run. All instances share the same
 * connection, logging and image services.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public class BrukerDetectorPreparationFactory : IBrukerDetectorPreparationFactory
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IBrukerConnectionService brukerConnectionService;
        private readonly IImageProperties imageProperties;
        
        public BrukerDetectorPreparationFactory(IMineralogyLoggingService mineralogyLoggingService,
            IBrukerConnectionService brukerConnectionService, IImageProperties imageProperties)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.brukerConnectionService = brukerConnectionService;
            this.imageProperties = imageProperties;
        }

        public IBrukerDetectorPreparation Create()
        {
            return new BrukerDetectorPreparation(mineralogyLoggingService, brukerConnectionService, imageProperties);
        }
    }
}
