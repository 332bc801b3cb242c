using System.Data;
using System.Data.SQLite;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Utils.SharedCommands
{
    /// <summary>
    /// Adds the default reporting secondary list, under its fixed id and display name, to a
    /// database that has the grouping tables. A database that already has it is left as it is.
    /// </summary>
    public class CreateDefaultSecondaryListCommand
    {
        public void Run(IDbConnection connection, IDbTransaction transaction)
        {
            using (var command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = "INSERT OR IGNORE INTO ReportingSecondaryList (Id, DisplayName) VALUES (@id, @displayName)";
                command.Parameters.Add(new SQLiteParameter("@id", DbType.Guid) { Value = BusinessConstants.DefaultSecondaryListId });
                command.Parameters.Add(new SQLiteParameter("@displayName", DbType.String) { Value = BusinessConstants.DefaultSecondaryListName });
                command.ExecuteNonQuery();
            }
        }
    }
}
