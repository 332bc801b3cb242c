using System;
using System.Collections.Concurrent;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// A migrated database cache that can be implemented where databases are being opened a lot (e.g. per Built UI command execution) to aid performance.
	/// </summary>
	public sealed class MigratedDatabaseCacheManager : IMigratedDatabaseCache
	{
		/// <summary>
		/// Outer key is the lowercased connection string. Inner keys are the migrator types already
		/// applied to it. The bool values are never read.
		/// </summary>
		private readonly ConcurrentDictionary<string, ConcurrentDictionary<Type, bool>> _fullyMigratedDatabases;

		/// <summary>
		/// Initialises a new instance of the <see cref="MigratedDatabaseCacheManager" /> class.
		/// </summary>
		public MigratedDatabaseCacheManager()
		{
			_fullyMigratedDatabases = new ConcurrentDictionary<string, ConcurrentDictionary<Type, bool>>();
		}

		private static string GetMasterKey(string dbConnectionString)
		{
			// Connection strings that differ only in case share one entry. Different paths to the
			// same file, such as relative and absolute ones, do not.
			return dbConnectionString.ToLower();
		}

		private static Type GetSecondaryKey(IMigrationBehaviour migrator)
		{
			// Keyed by type, so two instances of the same migrator class count as a single
			// migration.
			return migrator.GetType();
		}

		private static Tuple<string, Type> GetKeys(string dbConnectionString, IMigrationBehaviour migrator)
		{
			var masterKey = GetMasterKey(dbConnectionString);
			var secondaryKey = GetSecondaryKey(migrator);

			return Tuple.Create(masterKey, secondaryKey);
		}

		/// <summary>
		/// Methodname reasons if migration already run.
		/// </summary>
		/// <param name="dbConnectionString">The database connection string.</param>
		/// <param name="migrator">The migration behaviour object used by this database connection.</param>
		/// <returns>
		/// <c>true</c> if the database has already been migrated by the specified migration behaviour.
		/// </returns>
		public bool MigrationAlreadyRun(string dbConnectionString, IMigrationBehaviour migrator)
		{
			var tuple = GetKeys(dbConnectionString, migrator);
			var masterKey = tuple.Item1;
			var secondaryKey = tuple.Item2;
			// GetOrAdd creates the empty inner set that AfterMigrationRun requires. Calling
			// AfterMigrationRun without this first throws.
			return _fullyMigratedDatabases.GetOrAdd(masterKey, new ConcurrentDictionary<Type, bool>())
				.TryGetValue(secondaryKey, out var alreadyRun);
		}

		/// <summary>
		/// Method that notifies the cache that this database has just been migrated for the first time (to improve performance).
		/// </summary>
		/// <param name="dbConnectionString">The database connection string.</param>
		/// <param name="migrator">The migration behaviour object used by this database connection.</param>
		/// <exception cref="Exception">The database cache should have the key for {0} and {1} but wasn't present.
		/// This usually indicates the <c>DatabaseMigrationManager</c> instance has not been constructed, or this migrator has not been run at one point.</exception>
		public void AfterMigrationRun(string dbConnectionString, IMigrationBehaviour migrator)
		{
			var tuple = GetKeys(dbConnectionString, migrator);
			var masterKey = tuple.Item1;
			var secondaryKey = tuple.Item2;
			if (!_fullyMigratedDatabases.TryGetValue(masterKey, out var secondaryDict))
			{
				// This is also reached if ResetMigrationRun removes the entry between the check
				// and this call.
				throw new Exception($"The database cache should have the key for {dbConnectionString} and {migrator} but wasn't present. Did you call this function directly?");
			}

			// TryAdd makes a repeated notification a no-op.
			secondaryDict.TryAdd(secondaryKey, true);
		}

		/// <summary>
		/// Method that notifies cache that the specified database no longer exists and we should discard our cached results of the migration.
		/// </summary>
		/// <param name="dbConnectionString">The database connection string.</param>
		public void ResetMigrationRun(string dbConnectionString)
		{
			var masterKey = GetMasterKey(dbConnectionString);
			// Forgets every migrator recorded for this connection string, not just one.
			_fullyMigratedDatabases.TryRemove(masterKey, out _);
		}

		/// <summary>
		/// Resets the entire cache.
		/// </summary>
		public void ResetAll()
		{
			_fullyMigratedDatabases.Clear();
		}
	}
}
