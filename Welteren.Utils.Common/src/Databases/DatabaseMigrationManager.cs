using System;
using System.Data.SQLite;
using System.IO;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// A class that co-ordinates previous and current migrations to a SQLite database file.
	/// </summary>
	public class DatabaseMigrationManager
	{
		/// <summary>
		/// This field is not null-checked, so a null cache only fails on the first migration call.
		/// </summary>
		private readonly IMigratedDatabaseCache _migrationDatabaseCacheManager;

		/// <summary>
		/// Creates an instance of this factory with the null migration cache manager (i.e. as often is the technique used for
		/// in memory databases for testing).
		/// </summary>
		/// <returns>A new instance of this class with the null migration cache manager specified.</returns>
		public static DatabaseMigrationManager CreateForTests()
		{
			return new DatabaseMigrationManager(new NullMigratedDatabaseCache());
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DatabaseMigrationManager"/> class with the specified
		/// migration cache manager.
		/// </summary>
		/// <param name="migrationDatabaseCacheManager">The migration database cache manager.</param>
		public DatabaseMigrationManager(IMigratedDatabaseCache migrationDatabaseCacheManager)
		{
			_migrationDatabaseCacheManager = migrationDatabaseCacheManager;
		}

		/// <summary>
		/// Runs the specified migration at least once if not already run (or the checkpoint file was deleted as a result of a SQLite error).
		/// </summary>
		/// <exception cref="InvalidOperationException">The operation attempted to open a file that is not a database file.</exception>
		/// <param name="dbFile">The database file (to open).</param>
		/// <param name="dbConnectionString">The database connection string.</param>
		/// <param name="migrator">The migrator instance to use.</param>
		public void RunDatabaseMigrationAtLeastOnce(string dbFile, string dbConnectionString, IMigrationBehaviour migrator)
		{
			// A null or empty path or connection string skips migration silently rather than
			// throwing.
			if (string.IsNullOrEmpty(dbFile) || string.IsNullOrEmpty(dbConnectionString))
			{
				return;
			}

			// If the file is missing, the cached result for this connection string is forgotten,
			// so the migrator runs again against the new file.
			if (!File.Exists(dbFile))
			{
				// To ensure the file gets created by the DB layer, remove the checkpoint file
				_migrationDatabaseCacheManager.ResetMigrationRun(dbConnectionString);
			}

			if (!_migrationDatabaseCacheManager.MigrationAlreadyRun(dbConnectionString, migrator))
			{
				try
				{
					migrator.Prepare(dbConnectionString);
				}
				catch (SQLiteException ex)
				{
					// Only NotADb is translated. Every other SQLite error is rethrown
					// unchanged.
					if (ex.ResultCode == SQLiteErrorCode.NotADb)
					{
						throw new InvalidDatasetException("Attempt to open a file that is not a database file.", ex);
					}
					else
					{
						//Cannot use SQLiteHelpers - won't detect the error properly
						throw;
					}
				}

				// The run is recorded only after Prepare succeeds, so a failed migration is tried
				// again on the next open.
				_migrationDatabaseCacheManager.AfterMigrationRun(dbConnectionString, migrator);
			}
		}
	}
}
