/*
 * Contract for preparing a database from either a connection string or an IDbConnection.
 */
using System.Data;

namespace Welteren.Utils.Common.Databases
{
    public interface IMigrationBehaviour
    {
        void Prepare(string connectionString);
        void Prepare(IDbConnection connection);
    }
}
