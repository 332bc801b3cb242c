/*
 * Builds XRayDbContextFactory instances that share one logic migration and one migrator service,
 * choosing for each a file path, a missing-database behaviour and a reader-writer lock. Every lock
 * comes from a single LockSynchroniser, keyed by the string each method is given, so factories
 * built with the same key get their lock from the same source.
 */
using System.IO;
using System.Threading;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Disposable;
using Rendario.Applications.SelveLix.Database.MigratorService.Interfaces;

namespace Rendario.Applications.SelveLix.Database
    {
    public class XRayDbContextFactoryFactory : IXRayDbContextFactoryFactory
        {
        #region Ctor
        private readonly ILogicMigration        _logicMigration;
        private readonly IMigratorService       _migratorService;
        private readonly LockSynchroniser       _locks = new LockSynchroniser(LockRecursionPolicy.SupportsRecursion);

        public XRayDbContextFactoryFactory(ILogicMigration logicMigration,
                                           IMigratorService migratorService)
            {
            _logicMigration = logicMigration;
            _migratorService = migratorService;
            }
        #endregion

        /// <summary>
        /// A bare file name, joined to a data directory by the measurement methods.
        /// </summary>
        public string   DefaultDatabaseFilename { get { return @"XrayData.db"; } }

        #region IXRayDbContextFactoryFactory Members
        /// <summary>
        /// OnDbNotFound.Throw here means the migrator requires an existing file, and null retry
        /// settings fall through to the factory default of five retries at 70 milliseconds.
        /// </summary>
        public IXRayDbContextFactory CreateFactoryForMeasurementDb(string dataDirectory, RetryStrategySettings retryStrategySettings = null)
            {
            // The lock is fetched before Path.Combine, so its key is the directory string exactly
            // as passed, not the combined path.
            ReaderWriterLockSlimTrace readerWriterLock = _locks.GetOrCreateLock(dataDirectory);
            return new XRayDbContextFactory(databaseFileName: Path.Combine(dataDirectory, DefaultDatabaseFilename),
                                            onDbNotFound: XRayDbContextFactory.OnDbNotFound.Throw,
                                            migration: _logicMigration,
                                            readerWriterLockSlim: readerWriterLock,
                                            migratorService: _migratorService,
                                            retryStrategySettings: retryStrategySettings);
            }

        /// <summary>
        /// CreateEmpty lets migration start from a missing file but copies no reference data, since
        /// only CreatePopulated does that.
        /// </summary>
        public IXRayDbContextFactory CreateFactoryForEmptyMeasurementDb(string dataDirectory,
                                                                        RetryStrategySettings retryStrategySettings = null)
            {
            ReaderWriterLockSlimTrace readerWriterLock = _locks.GetOrCreateLock(dataDirectory);
            return new XRayDbContextFactory(databaseFileName: Path.Combine(dataDirectory, DefaultDatabaseFilename),
                                            onDbNotFound: XRayDbContextFactory.OnDbNotFound.CreateEmpty,
                                            migration: _logicMigration,
                                            readerWriterLockSlim: readerWriterLock,
                                            migratorService: _migratorService,
                                            retryStrategySettings: retryStrategySettings);
            }

        /// <summary>
        /// Equivalent to CreateFactoryForMeasurementDb with default retry settings.
        /// </summary>
        public IXRayDbContextFactory Create(string dataDirectory)
            {
            return CreateFactoryForMeasurementDb(dataDirectory, retryStrategySettings: null);
            }

        public IXRayDbContextFactory CreateFactoryForExistingMeasurementFilename(string filename,
                                                                                 RetryStrategySettings retryStrategySettings = null)
            {
            // The lock key is the full file name rather than a directory, so it differs from the
            // key the directory-based methods use even when both point at the same file.
            ReaderWriterLockSlimTrace readerWriterLock = _locks.GetOrCreateLock(filename);
            return new XRayDbContextFactory(databaseFileName: filename,
                                            onDbNotFound: XRayDbContextFactory.OnDbNotFound.Throw,
                                            migration: _logicMigration,
                                            readerWriterLockSlim: readerWriterLock,
                                            migratorService: _migratorService,
                                            retryStrategySettings: retryStrategySettings);
            }
        #endregion
        }
    }
