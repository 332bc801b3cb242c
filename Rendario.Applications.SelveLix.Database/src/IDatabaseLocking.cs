namespace Rendario.Applications.SelveLix.Database
{
	/// <summary>Centralised place handling database locking. This essentially checks to ensure we aren't opening a database in multiple programs at the same time. If we are, we should steal the lock and show a read-only view of the opened database.</summary>
	public interface IDatabaseLocking
	{
		/// <summary>Commits and attempts to delete any existing databases lock, created by SelveLix or DigitalPathology in the xray database folder.</summary>
		/// <returns>Empty string, or the lockfile of the process that holds the highest level of access</returns>
		string RemoveExistingXrayDatabaseLocks();

		/// <summary>
		/// Registers a database file so that its lock is tracked together with the others.
		/// </summary>
		void AddMineralReferenceDatabase(string dbFilename);
		void AddXrayDatabase(string dbFilename);
	}
}
