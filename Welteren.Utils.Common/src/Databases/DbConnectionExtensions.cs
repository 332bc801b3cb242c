using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// Database connection extensions.</summary>
	public static class DbConnectionExtensions
	{
		/// <summary>
		/// Gets the mineral database name from database connection string.</summary>
		/// <exception cref="KeyNotFoundException">The specified property was not found.</exception>
		/// <param name="connectionString">The connection string to interrogate.</param>
		/// <returns>The mineral database from database connection string.</returns>
		public static string GetMineralDatabaseFromDbConnectionString(this string connectionString)
		{
			// The key must be exactly "datasource", as GetSQLiteConnectionString writes it. A
			// missing key throws KeyNotFoundException. In the split, a segment without '='
			// (including the empty one after a trailing ';') throws IndexOutOfRangeException, and
			// a repeated key throws ArgumentException.
			return GetConnectionMetadata(connectionString)["datasource"].Replace("\"", "");
		}

		/// <summary>
		/// Gets the filename (including the directory it is in) of the Xray EDX spectrum file associated with the underlying data for the database connection.
		/// Note this will return a filename whether or not the connection is actually set to xray data.</summary>
		/// <param name="connectionString">The string used to open a SQLite database file.</param>
		/// <returns>A string containing the filename and directory of the xray data filename if this database was an Xray SQLite Database.</returns>
		public static string GetXrayFilenameForDbConnectionString(string connectionString)
		{
			var dbFile = GetMineralDatabaseFromDbConnectionString(connectionString);

			// Uses the last ".db" in the path. For example, C:\data\sample.db gives
			// C:\data\sample.isdx. A path with no ".db" gives -1 here, and Substring then throws.
			var idx = dbFile.LastIndexOf(".db");
			return dbFile.Substring(0, idx) + ".isdx";
		}

		/// <summary>
		/// Gets the filename (including the directory it is in) of the Xray EDX spectrum file associated with the underlying data for the database connection.
		/// Note this will return a filename whether or not the connection is actually set to xray data.</summary>
		/// <param name="dbConnection">The database connection object instance to use.</param>
		/// <returns>A string containing the filename and directory of the xray data filename if this database was an Xray SQLite Database.</returns>
		public static string GetXrayFilenameForDbConnection(this IDbConnection dbConnection)
		{
			// The file name is derived from the connection string alone. Neither the connection
			// state nor the file's existence is checked.
			return GetXrayFilenameForDbConnectionString(dbConnection.ConnectionString);
		}

		/// <summary>
		/// Gets the filename (including the directory it is in) of the mineral database associated with the underlying data for the database connection.
		/// </summary>
		/// <param name="dbConnection">The database connection object instance to use.</param>
		/// <returns>A string containing the filename and directory of the mineral database if this database was an Xray SQLite Database.</returns>
		public static string GetMineralDatabaseFilenameFromDbConnection(this IDbConnection dbConnection)
		{
			return GetMineralDatabaseFromDbConnectionString(dbConnection.ConnectionString);
		}

		#region helpers

		/// <summary>
		/// Gets xray connection metadata.</summary>
		/// <param name="connectionString">The connection string to get the connection metadata for.</param>
		/// <returns>A mapping from metadata key names to values.</returns>
		private static Dictionary<string, string> GetConnectionMetadata(string connectionString)
		{
			//"datasource=\"test.db\";foreign keys=true;BinaryGuid=False;cache=shared";
			return connectionString.Split(';')
				.Select(s => s.Split('='))
				.ToDictionary(key => key[0].Trim(), value => value[1].Trim());
		}
		#endregion
	}
}
