using System.Data;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// Migrator class that does nothing.
	/// </summary>
	public class NullMigratorChecker : IMigrationBehaviour
	{
		#region Implementation of IMigrationBehaviour

		/// <summary>
		/// Performs all operations that are required to ready this database for use with the underlying application code.
		/// </summary>
		/// <param name="connectionString">The connection string (includes path to underlying file).</param>
		public void Prepare(string connectionString)
		{

		}

		/// <summary>
		/// Performs all operations that are required to ready this database for use with the underlying application code.
		/// </summary>
		/// <param name="connection">The connection opened such that it exposes a compatible transaction to execute
		/// (i.e. for SQLiteConnections, a parent connection object needs to be provided so that a SQLiteMigrationManager can be opened).</param>
		public void Prepare(IDbConnection connection)
		{

		}

		#endregion
	}
}
