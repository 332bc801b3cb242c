using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SQLite;
using System.IO;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// Helper class that encapsulates SQLite functionality regarding connecting to a file-based database, including upgrading any older databases the first
	/// time they are opened.</summary>
	public static class DBUtils
	{
		/// <summary>
		/// Shared static default for every Connect overload: 7 retries with a 1-second base
		/// interval. SetRetryStrategySettings replaces it for the whole process.
		/// </summary>
		private static RetryStrategySettings _retryStrategySettings = new RetryStrategySettings { RetryCount = 7, RetryInterval = TimeSpan.FromSeconds(1) };

		/// <summary>
		/// Gets the sqlite connection string for the specified database file path.</summary>
		/// <param name="dbFilePath">The path to a database file.</param>
		/// <returns>The SQLite connection string for the specified database file path.</returns>
		public static string GetSQLiteConnectionString(string dbFilePath)
		{
			// A UNC path gets its two leading backslashes doubled. For example,
			// \\server\share\a.db becomes \\\\server\share\a.db. A path that already starts with
			// four backslashes is left as is.
			if (dbFilePath.StartsWith(@"\\") && (!dbFilePath.StartsWith(@"\\\\")))
			{
				dbFilePath = @"\\" + dbFilePath;
			}

			// DbConnectionExtensions parses this format back, so the "datasource" key and the
			// quoting must stay as they are. BinaryGuid=True makes System.Data.SQLite store GUIDs
			// as 16-byte blobs, which matches the X'..' literals built elsewhere in this library.
			return $"datasource=\"{dbFilePath}\";foreign keys=true;BinaryGuid=True;cache=shared";
		}

		/// <summary>
		/// Connect to the specified file-based database with the specified database context factory, and migrate if required.
		/// </summary>
		/// <typeparam name="TDBContext">The type of the Db context to connect to.</typeparam>
		/// <param name="dbFile">The full directory and filename path to the underlying SQLite database.</param>
		/// <param name="requireExistingDB">If set to <c>true</c>, will throw an exception if <paramref name="dbFile"/> does not exist, if set to
		/// <c>false</c>, will create the database file if it does not exist.</param>
		/// <param name="dbContextFactory">The database context factory that allows the DB Code First context class to be constructed from an existing SQLite
		/// connection.</param>
		/// <param name="migrationCache">The migration database cache instance in use, or null if no caching is to take place.</param>
		/// <param name="migrator">The migration behaviour instance to use if migration is required.</param>
		/// <param name="retryConnectionEvent">The retry connection event to perform.</param>
		/// <returns>A constructed database context object that represents the open database connection.</returns>
		/// <exception cref="ArgumentNullException"/>
		public static TDBContext Connect<TDBContext>(string dbFile, bool requireExistingDB, Func<DbConnection, bool, TDBContext> dbContextFactory, DatabaseMigrationManager migrationCache, IMigrationBehaviour migrator, Action<TimeSpan> retryConnectionEvent = null) where TDBContext : DbContext
		{
			// The connection is left closed and discarded here. The factory receives true as its
			// second argument.
			return ConnectWithRetry(dbFile, requireExistingDB, false, out _, dbContextFactory, migrationCache, migrator, _retryStrategySettings, retryConnectionEvent);
		}

		/// <summary>
		/// Connect to the specified file-based database with the specified database context factory, and migrate if required. When this function returns the database connection is open. Calling the Dispose function on the database connection will close the database file.
		/// </summary>
		/// <typeparam name="TDBContext">The type of the Db context to connect to.</typeparam>
		/// <param name="dbFile">The full directory and filename path to the underlying SQLite database.</param>
		/// <param name="requireExistingDB">If set to <c>true</c>, will throw an exception if <paramref name="dbFile" /> does not exist, if set to
		/// <c>false</c>, will create the database file if it does not exist.</param>
		/// <param name="sqliteConnection">The sqlite connection to the open database.</param>
		/// <param name="dbContextFactory">The database context factory that allows the DB Code First context class to be constructed from an existing SQLite
		/// connection.</param>
		/// <param name="migrationCache">The migration database cache instance in use, or null if no caching is to take place.</param>
		/// <param name="migrator">The migration behaviour instance to use if migration is required.</param>
		/// <param name="retryConnectionEvent">The retry connection event to perform.</param>
		/// <returns>A constructed database context object that represents the open database connection.</returns>
		/// <exception cref="ArgumentNullException" />
		public static TDBContext Connect<TDBContext>(string dbFile, bool requireExistingDB, out SQLiteConnection sqliteConnection, Func<DbConnection, bool, TDBContext> dbContextFactory, DatabaseMigrationManager migrationCache, IMigrationBehaviour migrator, Action<TimeSpan> retryConnectionEvent = null) where TDBContext : DbContext
		{
			// The connection is already open before the factory runs, and the factory receives
			// false. The caller gets that connection back and closes the file by disposing it.
			return ConnectWithRetry(dbFile, requireExistingDB, true, out sqliteConnection, dbContextFactory, migrationCache, migrator, _retryStrategySettings, retryConnectionEvent);
		}

		/// <summary>
		/// Connet with retry.</summary>
		/// <typeparam name="TDBContext">The type of the Db context to connect to.</typeparam>
		/// <param name="dbFile">The full directory and filename path to the underlying SQLite database.</param>
		/// <param name="requireExistingDB">If set to <c>true</c>, will throw an exception if <paramref name="dbFile"/> does not exist, if set to
		/// <c>false</c>, will create the database file if it does not exist.</param>
		/// <param name="holdConnectionOpen">If <c>true</c> the database file should remain open with an open and active database connection when this function
		/// returns. In this state, the current database connection (after the data context object calls Dispose) will stay open as long as the database context
		/// object remains open (since the <c>out</c>-parameter <see cref="SQLiteConnection"/> object). <c>false</c> means the database file
		/// will be left closed when this function returns.</param>
		/// <param name="sqliteConnection">The sqlite connection to the open database.</param>
		/// <param name="dbContextFactory">The database context factory that allows the DB Code First context class to be constructed from an existing SQLite
		/// connection.</param>
		/// <param name="migrationCache">The migration database cache instance in use, or null if no caching is to take place.</param>
		/// <param name="migrator">The migration behaviour instance to use if migration is required.</param>
		/// <param name="retrySettings">The retry strategy settings to use when retrieving the database file. If null, the default is used.</param>
		/// <param name="retryConnectionEvent">Optional callback function invoked prior to retrying a database connection because the database file could not be opened.</param>
		/// <returns>A constructed database context object that represents the newly available database connection.</returns>
		/// <exception cref="ArgumentNullException"/>
		private static TDBContext ConnectWithRetry<TDBContext>(string dbFile, bool requireExistingDB, bool holdConnectionOpen,
				out SQLiteConnection sqliteConnection,
				Func<DbConnection, bool, TDBContext> dbContextFactory, DatabaseMigrationManager migrationCache, IMigrationBehaviour migrator,
				RetryStrategySettings retrySettings, Action<TimeSpan> retryConnectionEvent = null) where TDBContext : DbContext
		{
			// Only a SQLiteException with CantOpen counts as retryable. Any other error, including
			// InvalidDatasetException, does not match.
			Func<Exception, bool> wasInUseException = ex => ex is SQLiteException && ((SQLiteException)ex).ResultCode == SQLiteErrorCode.CantOpen;
			// An out parameter cannot be captured by a lambda, so each attempt's connection goes
			// through this local instead.
			SQLiteConnection connection = null;

			var retry = new RetryStrategyExponential(retrySettings, 2, wasInUseException, retryConnectionEvent);
			// Every attempt repeats the whole Connect: the existence check, directory creation,
			// the migration check and a new connection.
			var dbContext = retry.Run(() => Connect(dbFile, requireExistingDB, holdConnectionOpen, out connection, dbContextFactory, migrationCache, migrator));

			sqliteConnection = connection;
			return dbContext;
		}

		/// <summary>
		/// Connect to the specified file-based database with the specified database context factory, and migrate if required.
		/// </summary>
		/// <typeparam name="TDBContext">The type of the Db context to connect to.</typeparam>
		/// <param name="dbFile">The full directory and filename path to the underlying SQLite database.</param>
		/// <param name="requireExistingDB">If set to <c>true</c>, will throw an exception if <paramref name="dbFile"/> does not exist, if set to
		/// <c>false</c>, will create the database file if it does not exist.</param>
		/// <param name="holdConnectionOpen">If <c>true</c> the database file should remain open with an open and active database connection when this function
		/// returns. In this state, the current database connection (after the data context object calls Dispose) will stay open as long as the database context
		/// object remains open (since the <c>out</c>-parameter <see cref="SQLiteConnection"/> object). <c>false</c> means the database file
		/// will be left closed when this function returns.</param>
		/// <param name="sqliteConnection">The sqlite connection to the open database.</param>
		/// <param name="dbContextFactory">The database context factory that allows the DB Code First context class to be constructed from an existing SQLite
		/// connection.</param>
		/// <param name="migrationCache">The migration database cache instance in use, or null if no caching is to take place.</param>
		/// <param name="migrator">The migration behaviour instance to use if migration is required.</param>
		/// <returns>A constructed database context object that represents the newly available database connection.</returns>
		/// <exception cref="ArgumentNullException">Arguments cannot be null. Neither the database file nor the database context factory can be null or empty.</exception>
		/// <exception cref="InvalidDatasetException">An exception occured because the database file you tried to open was not a valid SQlite3 database file (given the database file you specified).</exception>
		/// <exception cref="SQLiteException">There was a problem populating/setting up the database columns in the database GDB schema (New style).</exception>
		private static TDBContext Connect<TDBContext>(string dbFile, bool requireExistingDB, bool holdConnectionOpen, out SQLiteConnection sqliteConnection,
				Func<DbConnection, bool, TDBContext> dbContextFactory, DatabaseMigrationManager migrationCache, IMigrationBehaviour migrator) where TDBContext : DbContext
		{
			DbConnection connection = null;
			var dbContext = default(TDBContext);
			bool success = false;
			try
			{
				// Checked before the directory is created, so a missing file never leaves new
				// folders behind.
				if (requireExistingDB && !File.Exists(dbFile))
				{
					throw new InvalidDatasetException("Attempt to connect to a database that does not exist", new FileNotFoundException(dbFile));
				}

				var dir = Path.GetDirectoryName(dbFile);
				// A bare file name or a root path gives an empty or null directory, and creation
				// is skipped.
				if (!string.IsNullOrWhiteSpace(dir) && !Directory.Exists(dir))
				{
					Directory.CreateDirectory(dir);
				}

				var connectionString = GetSQLiteConnectionString(dbFile);
				// Migration runs before this connection exists. The migrator gets only the
				// connection string and opens the file itself.
				(migrationCache ?? new DatabaseMigrationManager(new NullMigratedDatabaseCache())).RunDatabaseMigrationAtLeastOnce(dbFile, connectionString, migrator);

				// Resolved by invariant name, so System.Data.SQLite must be registered as an
				// ADO.NET provider, otherwise GetFactory throws.
				connection = DbProviderFactories.GetFactory("System.Data.SQLite").CreateConnection();
				connection.ConnectionString = connectionString;

				sqliteConnection = (SQLiteConnection)connection;

				if (holdConnectionOpen)
				{
					connection.Open();
				}

				// The second argument is true exactly when the connection was not opened here.
				dbContext = dbContextFactory.Invoke(connection, !holdConnectionOpen);
				success = true;
			}
			finally
			{
				// Runs on every failed attempt, so retries do not build up open connections to the
				// same file.
				if (!success)
				{
					// if we didn't successfully create a connection to the database, free as many resources as possible in order to ensure file deletion
					connection?.Dispose();
					dbContext?.Dispose();
				}
			}

			return dbContext;
		}


		/// <summary>
		/// Set the retry strategy settings to use when a database file is being acquired.
		/// </summary>
		/// <param name="retryStrategySettings">The retry strategy settings to use.</param>
		public static void SetRetryStrategySettings(RetryStrategySettings retryStrategySettings)
		{
			// Takes effect for every later Connect call in the process.
			_retryStrategySettings = retryStrategySettings;
		}
	}
}
