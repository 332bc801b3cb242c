/*
 * Opens the measurement database in a given directory for read-write use, after migrating its
 * schema to the latest version, and can check whether that directory already holds a database
 * file. Both members build a new context factory on each call, so no factory or connection is kept
 * between calls.
 */
using Rendario.Applications.SelveLix.Database;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
    public class NanominDatabaseFactory : INanominDatabaseFactory
    {
        private readonly IXRayDbContextFactoryFactory xRayDbContextFactoryFactory;

        public NanominDatabaseFactory(IXRayDbContextFactoryFactory xRayDbContextFactoryFactory)
        {
            this.xRayDbContextFactoryFactory = xRayDbContextFactoryFactory;
        }

        /// <summary>
        /// Migration runs before Connect, so the returned database always sees the current schema.
        /// Callers wrap the result in a using block so that it is disposed.
        /// </summary>
        public INanominDatabase Create(string directory)
        {
            var factory = xRayDbContextFactoryFactory.CreateFactoryForEmptyMeasurementDb(directory);
            factory.MigrateToLatest();
            var cnt = factory.Connect(DbConnectMode.ReadWrite);
            return new NanominDatabase(cnt);
        }

        public bool DatabaseFileExists(string directory)
        {
            var factory = xRayDbContextFactoryFactory.CreateFactoryForEmptyMeasurementDb(directory);
            return factory.DatabaseFileExists;
        }
    }
}
