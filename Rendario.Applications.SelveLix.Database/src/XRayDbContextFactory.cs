/*
 * Opens contexts and raw connections for one SQLite file, runs schema migration on it and can
 * clear its result data, with each open guarded by a process-wide file lock that is acquired under
 * retry. MigrateToLatest and every Connect overload first call AcquireDatabaseLockOnConnect, which
 * adds the file to the shared static IDatabaseLocking under _databaseLockingLock. MigrateToLatest
 * then hands control to the migrator service and releases the locks afterwards, while the Connect
 * overloads return what DBUtils builds. The locking object and its lock object are static, shared
 * by all instances and static helpers, so CreateDatabaseLocking must have run before any lock is
 * added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.IO;
using System.Linq;
using System.Reflection;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.Disposable;
using Rendario.Applications.SelveLix.Database.MigratorService.Interfaces;

namespace Rendario.Applications.SelveLix.Database
    {
    public class XRayDbContextFactory : IXRayDbContextFactory
        {
        #region Ctor
        private readonly Lazy<string>           _databaseFilePath;
        private readonly OnDbNotFound           _onDbNotFound;
        private readonly ILogicMigration        _logicMigration;
        private readonly RetryStrategySettings  _retryStrategySettings;
        private readonly ReaderWriterLockSlimTrace _readerWriterLock;
        private readonly IMigratorService _migratorService;

        /// <summary>
        /// Used when a constructor receives null settings, with RetryCount 5 and RetryInterval 70
        /// milliseconds, and this one instance is shared by every factory that falls back to it.
        /// </summary>
        private static readonly RetryStrategySettings DefaultRetryStrategySettings = new RetryStrategySettings()
            {
            RetryCount = 5,
            RetryInterval = new TimeSpan(days: 0, hours: 0, minutes: 0, seconds: 0, milliseconds: 70)
            };

        /// <summary>
        /// The lookup is wrapped in Lazy, so it runs once, on the first read of DatabaseFilePath,
        /// not during construction, and the static locking object is created first so it exists
        /// before any lock is taken.
        /// </summary>
        protected XRayDbContextFactory(Func<string> databaseFileNameLookup,
                             OnDbNotFound onDbNotFound,
                             ILogicMigration migration,
                             ReaderWriterLockSlimTrace readerWriterLock,
                             IMigratorService migratorService,
                             RetryStrategySettings retryStrategySettings = null)
            {
            CreateDatabaseLocking();
            _databaseFilePath = new Lazy<string>(databaseFileNameLookup);
            _onDbNotFound = onDbNotFound;
            _logicMigration = migration;
            _retryStrategySettings = retryStrategySettings ?? DefaultRetryStrategySettings;
            _readerWriterLock = readerWriterLock;
            _migratorService = migratorService;

            }

        /// <summary>
        /// Fixes the path to a constant, since the lambda only returns databaseFileName, so the
        /// Lazy value always equals it.
        /// </summary>
        public XRayDbContextFactory(string databaseFileName,
                                    OnDbNotFound onDbNotFound,
                                    ILogicMigration migration,
                                    ReaderWriterLockSlimTrace readerWriterLockSlim,
                                    IMigratorService migratorService,
                                    RetryStrategySettings retryStrategySettings = null)
            : this(databaseFileNameLookup: () => databaseFileName,
                   onDbNotFound: onDbNotFound,
                   migration: migration,
                   readerWriterLock: readerWriterLockSlim,
                   migratorService: migratorService,
                   retryStrategySettings: retryStrategySettings)
            {
            }

        /// <summary>
        /// Double-checked creation: the unlocked read skips the lock once the object exists, the
        /// second check under the lock keeps two racing threads from both creating one, and the
        /// volatile field makes the unlocked read see a fully published object.
        /// </summary>
        public static void CreateDatabaseLocking()
            {
            if (_databaseLocking != null)
                return;

            lock (_databaseLockingLock)
                {
                if (_databaseLocking == null)
                    _databaseLocking = new DatabaseLocking();
                }
            }
        #endregion

        /// <summary>
        /// Shared by all instances and null until the first constructor or an explicit
        /// CreateDatabaseLocking call; ReleaseXrayDatabaseLocks treats null as nothing to release.
        /// </summary>
        protected internal static volatile IDatabaseLocking _databaseLocking = null;
        /// <summary>
        /// Serialises creation of the locking object and every add or release of file locks within
        /// this process.
        /// </summary>
        protected static readonly object _databaseLockingLock = new object();

        #region DataBaseLocking
        // We are only doing this (making it public and exposed) to facilitate an integration test we use
        // for deploy verification (runs in RELEASE !!!) to simulate another connection to the database
        // from outside the NMI process.  If try to use it for something else, the API may change at
        // anytime.
        [Obsolete]
        // ReSharper disable once ConvertPropertyToExpressionBody
        // ReSharper disable once MemberCanBePrivate.Global
        public static IDatabaseLocking DatabaseLockingForUnitTestsAndDontUseThis
            {
            get { return _databaseLocking; }
            }
        #endregion

        #region Logging
        // ReSharper disable MemberCanBePrivate.Global
        public event DataMigrationChange OnStartDataMigration;
        public event DataMigrationChange OnEndDataMigration;
        public event ConnectionRetryEvent OnConnectionRetry;
        public event ConnectionSucceededEvent OnConnectionSucceeded;
        public event EventHandler<MigrationEventArgs> MigrationIsAboutToHappen;

        // ReSharper restore MemberCanBePrivate.Global
        // ReSharper disable ImplicitlyCapturedClosure
        private             void RaiseOnStartDataMigration()
            {
            // Copying the delegate to a local first means an unsubscribe on another thread between
            // the null check and the call cannot turn the call into a null invocation.
            var handler = OnStartDataMigration;
            if (handler != null)
                handler();
            }

        private             void RaiseOnEndDataMigration()
            {
            var handler = OnEndDataMigration;
            if (handler != null)
                handler();
            }

        private             void RaiseConnectionRetryEvent(TimeSpan ts)
            {
            var handler = OnConnectionRetry;
            if (handler != null)
                handler(ts);
            }

        private             void RaiseConnectionSucceededEvent()
            {
            var handler = OnConnectionSucceeded;
            if (handler != null)
                handler();
            }

        // ReSharper restore ImplicitlyCapturedClosure
        #endregion

        #region AcquireLock

        private void        AcquireDatabaseLockOnConnect()
            {
            // The transient test accepts only IOException, and the lambda raises the succeeded
            // event only after AcquireLock has returned without throwing.
            var retryStrategy = new RetryStrategyExponential(_retryStrategySettings,
                                                             factor: 2,
                                                             transientExceptionTest: ex => ex is System.IO.IOException,
                                                             retryNotification: RaiseConnectionRetryEvent);

            // Three things trying to connect to this db:
            //    1.  The database migrator will attempt to open the file in order to migrate it to the latest
            //        schema version.  If we are running a unit test, then we will immediately connect to
            //        the db to erase any pre-existing data from previous runs.
            //    2.  We need to verify that the nmi is configured to use the latest db schema (if the schema
            //        does not match, we will migrate the db to the latest at application load).
            //    3.  Additionally, during application run, we generally interact with the database in a
            //        certain way, and in the event that the active library database has been modified
            //        externally, we watch for it and prevent any interaction until it restarts and properly
            //        migrates to the latest schema.
            retryStrategy.Run(()=>
                                   {
                                   // Sqlite does not support multiple concurrent writers, so we will need
                                   // to ensure that we are the only process using this database while
                                   // opening it in case we need to migrate it.
                                   lock (_databaseLockingLock)
                                       AcquireLock();
                                   RaiseConnectionSucceededEvent();
                                   return true;
                                   });
            }
        
        /// <summary>
        /// Virtual so that a subclass can take the lock another way, while the base adds this
        /// factory's file path to the shared locking object.
        /// </summary>
        protected virtual void AcquireLock()
            {
            AcquireLockStatic(DatabaseFilePath);
            }

        protected static void AcquireLockStatic(string path)
            {
            // CreateInitialReferenceDatabase also calls this to restore a lock, so it takes the
            // path as an argument instead of reading instance state.
            _databaseLocking.AddXrayDatabase(path);
            }
        #endregion

        #region Properties
        /// <summary>
        /// File.Exists returns false rather than throwing for an invalid path or a missing
        /// permission, so false does not prove the file is absent.
        /// </summary>
        public bool     DatabaseFileExists { get { return File.Exists(DatabaseFilePath); } }

        public string   DatabaseFilePath { get { return _databaseFilePath.Value; } }
        #endregion

        #region IXRayDbContextFactory Members
        /// <summary>
        /// Order matters: the lock is taken and, for CreatePopulated, the reference file is copied
        /// into place before the migrator opens the file, and the finally block calls
        /// ReleaseXrayDatabaseLocks whether or not migration succeeded.
        /// </summary>
        public void     MigrateToLatest()
            {
            bool isConnectionAcquired = false;
            try
                {
                AcquireDatabaseLockOnConnect();
                EnsureInitialReferenceDataExistsIfRequested();
                // Set only after the lock and the optional copy succeed, so the finally block
                // unsubscribes only when the subscription below was reached.
                isConnectionAcquired = true;

                _migratorService.MigrationIsAboutToHappen += Migrator_MigrationIsAboutToHappen;
                // requireExistingDB is true only for OnDbNotFound.Throw, so CreateEmpty and
                // CreatePopulated both let the migrator start from a missing file, and the
                // contexts it builds are in write mode and share this factory's reader-writer
                // lock.
                _migratorService.MigrateToLatest(dbFile: DatabaseFilePath,
                                                 requireExistingDB: _onDbNotFound == OnDbNotFound.Throw,
                                                 dbContextFactory: (conn, ownsConnection) =>
                                                                         XRayDbContext.Factory(connection: conn,
                                                                                               contextOwnsConnection: ownsConnection,
                                                                                               connectMode: DbConnectMode.Write,
                                                                                               readerWriterLock: _readerWriterLock),
                                                 logicMigration: _logicMigration,
                                                 retryConnectionEvent: RaiseConnectionRetryEvent,
                                                 migrationStarted: RaiseOnStartDataMigration,
                                                 migrationFinished: RaiseOnEndDataMigration);
                }
            finally
                {
                if(isConnectionAcquired)
                    _migratorService.MigrationIsAboutToHappen -= Migrator_MigrationIsAboutToHappen;
                ReleaseXrayDatabaseLocks();
                }
            }

        /// <summary>
        /// Forwards the migrator's event with this factory as sender, so subscribers see the
        /// factory rather than the migrator service.
        /// </summary>
        private void Migrator_MigrationIsAboutToHappen(object sender, MigrationEventArgs e)
            {
            this.MigrationIsAboutToHappen?.Invoke(this, e);
            }

        /// <summary>
        /// The migration checker from the service is passed to DBUtils along with the migration
        /// cache, and with requireExistingDB true this overload does not accept a missing file; the
        /// lock taken first is not released here.
        /// </summary>
        public IXRayDbContext Connect(DbConnectMode connectMode)
            {
            AcquireDatabaseLockOnConnect();
                
            IMigrationBehaviour migrationChecker = _migratorService.GetLatestMigrationChecker();
            return DBUtils.Connect(dbFile: DatabaseFilePath,
                                   requireExistingDB: true,
                                   dbContextFactory: (conn, ownsConnection) =>
                                                           XRayDbContext.Factory(connection: conn,
                                                                                 contextOwnsConnection: ownsConnection,
                                                                                 connectMode: connectMode,
                                                                                 readerWriterLock: _readerWriterLock),
                                   migrationCache: _migratorService.DatabaseMigrationManager,
                                   migrator: migrationChecker,
                                   retryConnectionEvent: RaiseConnectionRetryEvent);
            }

        /// <summary>
        /// Same as the other Connect overload, but it also returns the underlying SQLiteConnection
        /// through the out parameter.
        /// </summary>
        public IXRayDbContext Connect(DbConnectMode connectMode, out SQLiteConnection sQLiteConnection)
            {
            AcquireDatabaseLockOnConnect();

            IMigrationBehaviour migrationChecker = _migratorService.GetLatestMigrationChecker();
            return DBUtils.Connect<XRayDbContext>(dbFile: DatabaseFilePath,
                                                  requireExistingDB: true,
                                                  sqliteConnection: out sQLiteConnection,
                                                  dbContextFactory: (conn, ownsConnection) =>
                                                                          XRayDbContext.Factory(connection: conn,
                                                                                                contextOwnsConnection: ownsConnection,
                                                                                                connectMode: connectMode,
                                                                                                readerWriterLock: _readerWriterLock),
                                                  migrationCache: _migratorService.DatabaseMigrationManager,
                                                  migrator: migrationChecker,
                                                  retryConnectionEvent: RaiseConnectionRetryEvent);
            }

        /// <summary>
        /// Opens without a real migration check by passing NullMigratorChecker, and accepts a
        /// missing file; the using block disposes the context built around the connection before
        /// the caller receives the out connection.
        /// </summary>
        public SQLiteConnection ConnectRaw(DbConnectMode connectMode)
            {
            AcquireDatabaseLockOnConnect();

            SQLiteConnection conn;
            using(DBUtils.Connect<XRayDbContext>(dbFile: DatabaseFilePath,
                                                 requireExistingDB: false,
                                                 sqliteConnection: out conn,
                                                 dbContextFactory: (dbconn, ownsConnection) => XRayDbContext.Factory(connection: dbconn,
                                                                                                                       contextOwnsConnection: ownsConnection,
                                                                                                                       connectMode: connectMode,
                                                                                                                       readerWriterLock: _readerWriterLock),
                                                 migrationCache: _migratorService.DatabaseMigrationManager,
                                                 migrator: new NullMigratorChecker(),
                                                 retryConnectionEvent: RaiseConnectionRetryEvent))
                {
                return conn;
                }
            }
        #endregion

        #region IXRayFactory Members
        /// <summary>
        /// Tables whose contents survive ClearAllResultsAndRunInitialMigration, together with
        /// MiscTablesToRetain.
        /// </summary>
        public static readonly string[] RecipeTables =
            {
            "Category",
            "ColorPaletteCategoryAssociation",
            "ElementColours",
            "ElementPalette",
            "ElementReferenceSpectra",
            "ElementalVariation",
            "GroupingLevel",
            "Mineral",
            "MineralCategories",
            "MineralComponent",
            "MineralGrouping",
            "MineralProperty",
            "MineralReferenceSpectra",
            "Palette",
            "PropertyDescriptor",
            "Recipe",
            "RuleSet",
            "SolidSolution",
            "SolidSolutionCompositionalRange",
            "SolidSolutionCompositionalRangeDefinition",
            "SolidSolutionMinerals",
            "SpectrumProperty"
            };

        /// <summary>
        /// Kept in addition to the recipe tables when results are cleared.
        /// </summary>
        private static readonly string[] MiscTablesToRetain =
            {
            "VersionInfo"
            };

        #endregion

        #region Database Operations
        private void EnsureInitialReferenceDataExistsIfRequested()
            {
            // Only CreatePopulated, the alias of CreateAndPopulateWithDefaultMineralReferenceData,
            // leads to a copy; CreateEmpty and Throw leave a missing file to the migrator.
            if (_onDbNotFound != OnDbNotFound.CreateAndPopulateWithDefaultMineralReferenceData)
                return;

            // An existing file is never overwritten here, so reference data is copied only into a
            // new database.
            if (File.Exists(DatabaseFilePath))
                return;

            string directory = Path.GetDirectoryName(DatabaseFilePath);
            // Path.GetDirectoryName gives an empty or null value for a bare file name, in which
            // case no directory is created and the relative path is used as is.
            if (!string.IsNullOrWhiteSpace(directory) && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            CreateInitialReferenceDatabase(DatabaseFilePath);
            }

        /// <summary>Create a new database with all data out of it.</summary>
        /// <param name="outputFilePath"></param>
        /// <exception cref="System.IO.IOException">
        /// Path is a directory.
        ///
        /// -or-
        ///
        /// An I/O error occurred, such as the specified file path being created as a directory.
        /// </exception>
        /// <exception cref="System.UnauthorizedAccessException">
        /// The caller does not have the required permission.
        /// </exception>
        /// <exception cref="System.IO.DirectoryNotFoundException">
        /// The specified path is invalid, such as being on an unmapped drive.
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        /// path is <b>null</b>.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// path is an empty string or contains only white space.
        /// </exception>
        public static void  CreateInitialReferenceDatabase(string outputFilePath)
            {
            // All file locks are released before the file is written, and the returned value is
            // kept so the catch block can hand it back to AcquireLockStatic; on success nothing is
            // re-acquired here.
            string tempDirectory = ReleaseXrayDatabaseLocks();

            try
                {
                // ReSharper disable once AssignNullToNotNullAttribute
                using(var blackList = Assembly.GetExecutingAssembly().GetManifestResourceStream("Rendario.Applications.SelveLix.Database.Resources.MineralReferenceStandard.db"))
                    {
                    // GetManifestResourceStream returns null when no resource has that name, which
                    // Trace.Assert reports before CopyTo would fail.
                    Trace.Assert(blackList != null);
                    // FileMode.Create truncates an existing file, and FileShare.ReadWrite lets
                    // other handles read or write the file while it is being filled.
                    using (var outputStream = new FileStream(outputFilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                        blackList.CopyTo(outputStream);
                    }
                }
            catch
                {
                // Try to restore the lock that we released
                if (tempDirectory != null)
                    AcquireLockStatic(tempDirectory);
                // A bare throw rethrows the original exception with its stack trace, after the
                // lock has been restored.
                throw;
                }
            }

        public static string ReleaseXrayDatabaseLocks()
            {
            // Returns null when the locking object was never created, which the catch above treats
            // as no lock to restore.
            lock (_databaseLockingLock)
                return _databaseLocking != null ? _databaseLocking.RemoveExistingXrayDatabaseLocks() : null;
            }

        /// <summary>
        /// Connect takes the file lock and runs the migration check first; then the companion file
        /// is deleted, result tables are emptied and indices rebuilt in one transaction, and the
        /// database is compacted after the commit.
        /// </summary>
        public void ClearAllResultsAndRunInitialMigration()
            {
            using (var ctx = Connect(DbConnectMode.Write))
                {
                var connection = ctx.DbConnection;

                DeleteIsdxXrayFile(connection);

                // The connection is opened only if it was closed, and the finally block closes it
                // only in that case, so a connection the context already opened stays open.
                bool isClosed = connection.State == ConnectionState.Closed;

                try
                    {
                    if (isClosed)
                        connection.Open();

                    using (var command = connection.CreateCommand())
                        {
                        using (var sqlTransaction = connection.BeginTransaction())
                            {
                            // Tables and indices are listed through the same command whose text
                            // each helper overwrites, so these steps must run one after another.
                            ICollection<string> tablesToDelete = FindAllTables(command);
                            DeleteTableContentsExceptVersionAndRecipeTables(command, sqlTransaction, tablesToDelete);

                            ICollection<string> indicesToRebuild = FindAllIndices(command);
                            RebuildIndices(command, sqlTransaction, indicesToRebuild);

                            // Nothing is written unless this commit is reached; an exception
                            // thrown before it leaves the uncommitted transaction to be disposed.
                            sqlTransaction.Commit();
                            }

                        // Compaction runs after the commit, outside the transaction.
                        command.CommandText = RawSql.CompactDatabase;
                        command.ExecuteNonQuery();

                        // Rebuild in-memory cache.. after this, we want to trigger it
                        ctx.SaveChanges();
                        }
                    }
                finally
                    {
                    if (isClosed)
                        connection.Close();
                    }
                }
            }

// ReSharper disable InconsistentNaming
        private static void     DeleteIsdxXrayFile(IDbConnection connection)
// ReSharper restore InconsistentNaming
            {
            // The file name comes from an extension method on the connection, and a file that does
            // not exist is skipped.
            string filename = connection.GetXrayFilenameForDbConnection();

            if (File.Exists(filename))
                File.Delete(filename);
            }

        #region Utility Methods
        
        /// <summary>
        /// Despite the name it loops rather than recurses: each pass runs the SQL for every
        /// remaining entity, swallows failures and drops successes, so an entity whose command
        /// fails until another has run gets another try. It makes at most Count + 1 passes; three
        /// tables where one succeeds only after the other two take two passes and return true. An
        /// empty collection returns true after one empty pass, and the caller's collection is never
        /// modified because the parameter is reassigned to a new set.
        /// </summary>
        public static bool RecursiveProcessDatabaseEntity(IDbCommand command,
                                                          IDbTransaction transaction,
                                                          ICollection<string> entitiesToProcess,
                                                          Func<string, string> sqlCommandPerEntity)
            {
            Contract.Requires(command != null);
            Contract.Requires(transaction != null);
            Contract.Requires(sqlCommandPerEntity != null);
            Contract.Requires(entitiesToProcess != null);

            for (int count = entitiesToProcess.Count; count >= 0; count--)
                {
                HashSet<string> entitiesFinished = new HashSet<string>();

                foreach (string entity in entitiesToProcess)
                    {
                    try
                        {
                        command.CommandText = sqlCommandPerEntity(entity);
                        command.Transaction = transaction;
                        command.ExecuteNonQuery();
                        entitiesFinished.Add(entity);
                        }
                    catch (Exception)
                        {
                        // Expected since not all tables will properly delete from script..
                        }
                    }

                entitiesToProcess = new HashSet<string>(entitiesToProcess.Except(entitiesFinished));
                if (!entitiesToProcess.Any())
                    break;
                }

            // False means some entities still failed after the last pass.
            return !entitiesToProcess.Any();
            }

        private static bool DeleteTableContentsExceptVersionAndRecipeTables(IDbCommand command,
                                                                            IDbTransaction transaction,
                                                                            ICollection<string> tablesToDelete)
            {
            // Except uses default case-sensitive string equality, so a table is retained only if
            // its name matches a listed name exactly, including case.
            tablesToDelete = tablesToDelete.Except(MiscTablesToRetain.Concat(RecipeTables)).ToArray();
            return RecursiveProcessDatabaseEntity(command,
                                                  transaction,
                                                  tablesToDelete,
                                                  (tableName) => RawSql.DeleteTableContents(tableName));
            }

        private static bool RebuildIndices(IDbCommand command,
                                           IDbTransaction transaction,
                                           ICollection<string> indexesToRebuild)
            {
            return RecursiveProcessDatabaseEntity(command,
                                                  transaction,
                                                  indexesToRebuild,
                                                  (index) => RawSql.RebuildIndex(index));
            }


        private static ICollection<string>      FindAllEntities(IDbCommand command, string sqlQueryCommand)
            {
            var entities = new HashSet<string>();

            // Overwrites the shared command's text; the first column of each row is read as the
            // name, and duplicates collapse in the set.
            command.CommandText = sqlQueryCommand;
            using (IDataReader reader = command.ExecuteReader())
                {
                while (reader.Read())
                    {
                    string entityName = reader.GetString(0);
                    entities.Add(entityName);
                    }
                }

            return entities;
            }


        private static ICollection<string>      FindAllTables(IDbCommand command)
            {
            // sqlite_master lists the tables of the main database, including internal ones such as
            // sqlite_sequence when present.
            return FindAllEntities(command, "select name from sqlite_master where type='table'");
            }

        private static ICollection<string>      FindAllIndices(IDbCommand command)
            {
            return FindAllEntities(command, "SELECT name FROM sqlite_master where type='index'");
            }
        #endregion
        #endregion
        #region Inner Classes
        /// <summary>
        /// The alias members share values with the longer names, so comparisons such as the one for
        /// Throw treat each alias and its target as the same option.
        /// </summary>
        public enum OnDbNotFound
            {
            Throw,
            CreateEmpty,
            CreateAndPopulateWithDefaultMineralReferenceData,
            CreateUnpopulated = CreateEmpty,
            CreatePopulated = CreateAndPopulateWithDefaultMineralReferenceData
            }
        #endregion
        }
    }
