/*
 * Migration behaviour that can also throw when a connection's database holds migrations it doesn't
 * know.
 */
using System.Data;

namespace Welteren.Utils.Common.Databases
{
    public interface IMigrationChecker : IMigrationBehaviour
    {
        void ThrowIfUnknownMigrationsPresent(IDbConnection connection);
    }
}
