using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.MigratorService.Interfaces;
using Welteren.Utils.Common.Databases;
using System;
using System.Data.SQLite;

namespace Rendario.Applications.SelveLix.Database
{
    /// <summary>
    /// Provides methods to open entity framework datacontext
    /// </summary>
    public interface IXRayDbContextFactory
    {
        /// <summary>
        /// Indicates existence of Migrations and Acquisition table
        /// </summary>
        bool DatabaseFileExists { get; }

        /// <summary>
        /// Acquisition Database file path
        /// </summary>
        string DatabaseFilePath { get; }

        /// <summary>
        /// Apply migrations to database
        /// </summary>
        void MigrateToLatest();

        /// <summary>
        /// Open an DbContext connection to the database specified.  
        /// This method will check to see if the database is older than the application and perform any necessary upgrade.
        /// </summary>
        /// <param name="connectMode">Desired connection mode required</param>
        /// <returns>Acquisition database context. This context should be disposed of when finished with.</returns>
        IXRayDbContext Connect(DbConnectMode connectMode = DbConnectMode.Normal);

        /// <summary>
        /// Migration start and end are raised as separate events. Listeners can bracket a long
        /// upgrade between them, for example to show and hide a busy indicator.
        /// </summary>
        event DataMigrationChange OnStartDataMigration;
        event DataMigrationChange OnEndDataMigration;
        event ConnectionRetryEvent OnConnectionRetry;
        event ConnectionSucceededEvent OnConnectionSucceeded;
        event EventHandler<MigrationEventArgs> MigrationIsAboutToHappen;
        /// <summary>
        /// Returns the context and the raw SQLite connection behind it, so callers can run work
        /// outside Entity Framework on the same connection.
        /// </summary>
        IXRayDbContext Connect(DbConnectMode connectMode, out SQLiteConnection sqliteConnection);
        /// <summary>
        /// Returns only a raw SQLite connection, with no Entity Framework context. The caller must
        /// dispose it.
        /// </summary>
        SQLiteConnection ConnectRaw(DbConnectMode connectMode);

        /// <summary>
        /// Clear the results in an existing database, or if one doesn't exist then create one
        /// using migrations.
        /// </summary>
        void ClearAllResultsAndRunInitialMigration();
    }
}
