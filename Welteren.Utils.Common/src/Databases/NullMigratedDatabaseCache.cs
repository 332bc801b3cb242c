namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// Class NullMigratedDatabaseCache.
	/// Implements the <see cref="Welteren.Utils.Common.Databases.IMigratedDatabaseCache" />.
	/// </summary>
	/// <seealso cref="Welteren.Utils.Common.Databases.IMigratedDatabaseCache" />
	public class NullMigratedDatabaseCache : IMigratedDatabaseCache
	{
		/// <summary>
		/// Method that notifies the cache that this database has just been migrated for the first time (to improve performance).
		/// </summary>
		/// <param name="dbConnectionString">The database connection string.</param>
		/// <param name="migrator">The migration behaviour object used by this database connection.</param>
		public void AfterMigrationRun(string dbConnectionString, IMigrationBehaviour migrator)
		{
			// This class does nothing because it is used as a drop-in for the normal migration cache mechanism (to turn caching off).
		}

		/// <summary>
		/// Resets the entire cache.
		/// </summary>
		public void ResetAll()
		{
			// This class does nothing because it is used as a drop-in for the normal migration cache mechanism (to turn caching off).
		}

		/// <summary>
		///  Method that notifies cache that the specified database no longer exists and we should discard our cached results of the migration.
		/// </summary>
		/// <param name="dbConnectionString">The database connection string.</param>
		public void ResetMigrationRun(string dbConnectionString)
		{
			// This class does nothing because it is used as a drop-in for the normal migration cache mechanism (to turn caching off).
		}

		/// <summary>
		/// Method reasons if migration already run. Always returns <c>false</c> since this class does no caching of migrators.
		/// </summary>
		/// <param name="dbConnectionString">The database connection string.</param>
		/// <param name="migrator">The migration behaviour object used by this database connection.</param>
		/// <returns>
		/// <c>true</c> if the database has already been migrated by the specified migration behaviour.
		/// </returns>
		public bool MigrationAlreadyRun(string dbConnectionString, IMigrationBehaviour migrator)
		{
			// Always false, so DatabaseMigrationManager runs Prepare on every open. Migrators used
			// with this cache must therefore cope with a database that is already migrated.
			// Because nothing is ever recorded, the reset and after-run calls have nothing to
			// change.
			return false;
		}
	}
}
