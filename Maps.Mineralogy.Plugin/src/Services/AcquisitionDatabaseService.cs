using System;
using System.IO;
using Rendario.Applications.SelveLix.BasicTypes.QemScan;
using Rendario.Applications.SelveLix.Database;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using QemScan.SampleMeasurement;

namespace Maps.Mineralogy.Plugin.Services
{
    /// <summary>
    /// Provides methods and properties to access MINIMA database and expose entity type
    /// </summary>
    public class AcquisitionDatabaseService : IAcquisitionDatabaseService
    {
        private readonly IXRayDbContextFactoryFactory xRayDbContextFactoryFactory;
        private readonly IMineralogyLoggingService mineralogyLoggingService;

        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionDatabaseService"/> class.
        /// </summary>
        /// <param name="xRayDbContextFactoryFactory">The x ray database context factory factory.</param>
        /// <param name="mineralogyLoggingService">The mineralogy logging service.</param>
        public AcquisitionDatabaseService(
            IXRayDbContextFactoryFactory xRayDbContextFactoryFactory,
            IMineralogyLoggingService mineralogyLoggingService)
        {
            this.xRayDbContextFactoryFactory = xRayDbContextFactoryFactory;
            this.mineralogyLoggingService = mineralogyLoggingService;
        }

        /// <summary>
        /// Gets the XRay IO object for the dataset located at a workspace.
        /// </summary>
        /// <returns>The IO object.</returns>
        public IXrayIO GetXRayIO(string workspace)
        {
            // The X-ray data file always lives at a fixed name directly under the workspace
            // folder.
            var databaseFilePath = Path.Combine(
                workspace,
                "XRayData.isdx");

            var xrayIO = new XrayIO();
            // The file must already exist and is opened for appending; failure throws rather than
            // returning a null IO object.
            if (!xrayIO.OpenAndAppendExistingFile(databaseFilePath, true))
            {
                throw new InvalidOperationException($"Unable to open xray file {databaseFilePath}");
            }

            return xrayIO;
        }


        /// <summary>
        /// The tile set id is used only for logging; the database wrapper depends only on the
        /// workspace.
        /// </summary>
        public IAcquisitionDatabase CreateDatabase(
            Guid tileSetGuid,
            string workspace)
        {
            this.mineralogyLoggingService.Info($"Creating database wrapper for tile set {tileSetGuid}");

            return new AcquisitionDatabase(
                workspace,
                this.xRayDbContextFactoryFactory,
                this.mineralogyLoggingService);
        }
    }
}
