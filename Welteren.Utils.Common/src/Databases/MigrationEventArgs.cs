using System;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// Used in the clientside to provide progress updates to the invoking parent thread UI.
	/// </summary>
	public class MigrationEventArgs : EventArgs
	{
		/// <summary>
		/// Gets or sets a value indicating whether cancel the migration.
		/// </summary>
		/// <value>
		/// <c>true</c> if cancel migration; otherwise, <c>false</c>.
		/// </value>
		public bool CancelMigration { get; set; }
	}
}
